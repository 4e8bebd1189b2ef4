/*
 * Pulls ledger setup and journal data from a D365 OData service and feeds it into SQL Server
 * staging tables, either page by page as JSON or row by row, then runs the stored procedures that
 * load and post it. Configure must run first. It reads the server addresses and client credentials
 * of an entity's GL link into fields. Every OData call then goes through ExecuteCommand, which
 * fetches a bearer token for each request, waits out HTTP 429 replies and logs those pauses to the
 * events table. GetDefaultSetting caches the ledger's fiscal calendar, chart of accounts and
 * reporting currency once per instance, and later queries build their filters from those fields.
 * Integrate is the main run: it stores the entity and user in fields, creates the shared
 * p_rpt.gl_integration_D365FO command, stages segments, books, calendar and currencies, and then,
 * for each requested year, stages journals and calls the two posting procedures.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using Microsoft.Win32;

namespace DorraTra
{
    /// <summary>
    /// Keeps its working state in fields rather than parameters, so one instance serves one entity
    /// and user at a time. The helpers read iGarvizaEntity, iGarvizaUser, the cached ledger
    /// settings and integrateCommand from whatever Configure, GetDefaultSetting and Integrate last
    /// stored. Running two entities through one instance would mix these values.
    /// </summary>
    public class D365FOIntegrator
    {
        /// <summary>
        /// Names of option columns and tables. Integrate parses the default_item column of its
        /// options row as an integer, and uses book_filter as the DataSet table name when it fills
        /// the book filter rows.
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
        /// Result codes that Integrate can return. It returns 0 on success, IntegrationError from
        /// the entity check, IntegrationInvalidOptions when the ledger has no chart of accounts,
        /// and IntegrationPostFailed from the posting steps. Other GLTransactionPost results pass
        /// through unchanged.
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
        const int IntegrateStepBookCodeLoad = 87;
        const int IntegrateStepAccountTypeLoad = 88;
        const int IntegrateStepLoadCalendar = 89;
        const int IntegrateStepBooks = 91;
        const int IntegrateStepCalendar = 92;
        const int IntegrateStepCurrency = 93;
        const int IntegrateStepTransactionDetailFields = 94;
        const int IntegrateStepData = 95;
        const int IntegrateStepAccountTypes = 96;
        const int IntegrateStepBeginningBalance = 98;
        const int IntegrateStepTransactionData = 99;
        /// <summary>
        /// Page size for $top and $skip, and the count above which paging starts. A $count of
        /// 25,000 gives 25,000 / 10,000 = 2 pages. That is raised to 3 because 2 × 10,000 &lt;
        /// 25,000, so the pages are fetched at skips 0, 10,000 and 20,000.
        /// </summary>
        const int iThrottleLimit = 10000;

        const string AccountTypesTableName = "account_types";
        /// <summary>
        /// Connection settings filled by Configure. theBaseURL is the OData root ending in "/" and
        /// is used as the token resource. theODataServerName is that root plus "data", the prefix
        /// to which every entity path such as "/Companies" is appended.
        /// </summary>
        private string theODataServerName="";
        private string theBaseURL = "";
        private string theAPIServerName = "";
        /// <summary>
        /// Unmasked user and key from the GL link. The token request built by GetRequestAuthClient
        /// uses only the client ID and client secret.
        /// </summary>
        private string theUserName = "";
        private string theAccessKey = "";
        private string theClientID = "";
        private string theClientSecret = "";
        private string theReturnedJson = "";
        /// <summary>
        /// Both stay -1 until set: Integrate sets the entity and the user, and Configure sets only
        /// the entity. The staging length queries, the command built in GetSegmentDef(int, int,
        /// ...) and every events row written by this class read them.
        /// </summary>
        private int iGarvizaEntity = -1;
        private int iGarvizaUser = -1;
        /// <summary>
        /// Ledger settings cached by GetDefaultSetting. The fiscal calendar filters the period
        /// queries. The chart of accounts filters the main-account query and must be non-empty for
        /// Integrate to continue. The reporting currency becomes the default currency row.
        /// </summary>
        private string theLegalEntityId = "";
        private string theFiscalCalendar = "";
        private string theReportingCurrency = "";
        private string theChartOfAccounts = "";
        /// <summary>
        /// Indexed by segment number. GetMainAccounts writes slot 1 and GetD365DimValues writes the
        /// slot of its own segment. With 11 slots, segment numbers run up to 10, so the dimension
        /// format may have at most ten parts.
        /// </summary>
        private int[] iSegmentLengths = new int[11];        // used to store lengths of the dimensions when loading from Microsoft.

        private SqlCommand integrateCommand;
        private bool bUseMapping = false;
        /// <summary>
        /// Set only when the ledger query returns a row. While it stays false, every caller that
        /// checks it calls GetDefaultSetting again. Once it is true, later calls return at once,
        /// even for another company.
        /// </summary>
        private bool bDefaultsLoaded = false;
        private long theLedgerRecId = 0;
        private SqlConnection theSQLConnection;
        /// <summary>
        /// Sets nothing. Configure must run before any OData call, because the server names and
        /// client credentials all start empty.
        /// </summary>
        public D365FOIntegrator()
        {
        }

        /// <summary>
        /// Lists the companies of the D365 instance, with DataArea as item and Name as info, in the
        /// order the service returns them. It needs Configure to have run but does not need the
        /// ledger defaults.
        /// </summary>
        public DataTable GetCompanies(SqlConnection connection)
        {
            DataTable dtGeneralItems = new DataTable();
            DataColumn dcGeneralItems;

            dtGeneralItems.TableName = "gl_items_list";

            dcGeneralItems = new DataColumn();
            dcGeneralItems.DataType = System.Type.GetType("System.String");
            dcGeneralItems.ColumnName = "item";
            dcGeneralItems.ReadOnly = false;
            dcGeneralItems.Unique = false;
            dtGeneralItems.Columns.Add(dcGeneralItems);

            dcGeneralItems = new DataColumn();
            dcGeneralItems.DataType = System.Type.GetType("System.String");
            dcGeneralItems.ColumnName = "info";
            dcGeneralItems.ReadOnly = false;
            dcGeneralItems.Unique = false;
            dtGeneralItems.Columns.Add(dcGeneralItems);

            string strActionURL;

            strActionURL = theODataServerName + "/Companies?$select=DataArea,Name";

            IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
            // The reply body is an OData object whose "value" array holds one JSON object per
            // record. Each object is then deserialized into a typed class and copied into a row.
            JObject responseJSONCompanyObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
            JArray lstValues = (JArray)JsonConvert.DeserializeObject(responseJSONCompanyObj["value"].ToString());

            foreach (JObject company in lstValues)
            {
                JsonSerializer theJSONCompanySerializer = new JsonSerializer();
                FOCompany fOCompany = JsonConvert.DeserializeObject<FOCompany>(company.ToString());
                DataRow newCompanyRow = dtGeneralItems.NewRow();
                newCompanyRow["item"] = fOCompany.DataArea;
                newCompanyRow["info"] = fOCompany.Name;

                dtGeneralItems.Rows.Add(newCompanyRow);

            }

            return dtGeneralItems;
        }

        /// <summary>
        /// Returns one row per fiscal period of the cached fiscal calendar that starts on or after
        /// BCCalendarDate. Integrate numbers and stages these rows, then scans them again to find
        /// each year's Opening period. companyCode is not part of the query, so the calendar comes
        /// from the ledger that GetDefaultSetting loaded.
        /// </summary>
        public DataTable GetD365Calendar(string companyCode, DateTime BCCalendarDate, System.Data.SqlClient.SqlConnection connection)
        {
            // pull GL calendar from odata calendar
            string strActionURL;
            DataTable dtPeriods = new DataTable();
            DataColumn dcPeriods;

            dtPeriods.TableName = "gl_items_list";

            dcPeriods = new DataColumn();
            dcPeriods.DataType = System.Type.GetType("System.DateTime");
            dcPeriods.ColumnName = "StartDate";
            dcPeriods.ReadOnly = false;
            dcPeriods.Unique = false;
            dtPeriods.Columns.Add(dcPeriods);

            dcPeriods = new DataColumn();
            dcPeriods.DataType = System.Type.GetType("System.DateTime");
            dcPeriods.ColumnName = "EndDate";
            dcPeriods.ReadOnly = false;
            dcPeriods.Unique = false;
            dtPeriods.Columns.Add(dcPeriods);

            dcPeriods = new DataColumn();
            dcPeriods.DataType = System.Type.GetType("System.String");
            dcPeriods.ColumnName = "PeriodName";
            dcPeriods.ReadOnly = false;
            dcPeriods.Unique = false;
            dtPeriods.Columns.Add(dcPeriods);

            dcPeriods = new DataColumn();
            dcPeriods.DataType = System.Type.GetType("System.Int32");
            dcPeriods.ColumnName = "FiscalYear";
            dcPeriods.ReadOnly = false;
            dcPeriods.Unique = false;
            dtPeriods.Columns.Add(dcPeriods);

            dcPeriods = new DataColumn();
            dcPeriods.DataType = System.Type.GetType("System.String");
            dcPeriods.ColumnName = "Type";
            dcPeriods.ReadOnly = false;
            dcPeriods.Unique = false;
            dtPeriods.Columns.Add(dcPeriods);


            // theFiscalCalendar must already be loaded, because this method does not call
            // GetDefaultSetting itself. Integrate loads the defaults before it gets here.
            strActionURL = theODataServerName + "/FiscalPeriods?$select=FiscalYear,StartDate,EndDate,PeriodName,Type&$filter=Calendar eq '" + theFiscalCalendar + "'";
            // The date is written as yyyy-MM-dd by hand, with a 0 added to any month or day below
            // 10. A month of 3 and a day of 7 give "-03-07".
            strActionURL += " and StartDate ge " + BCCalendarDate.Year.ToString() +"-";
            if (BCCalendarDate.Month < 10) strActionURL += "0";
            strActionURL += BCCalendarDate.Month.ToString() + "-";
            if (BCCalendarDate.Day < 10) strActionURL += "0";
            strActionURL += BCCalendarDate.Day.ToString();

            IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
            JObject responseJSONCompanyObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
            JArray lstValues = (JArray)JsonConvert.DeserializeObject(responseJSONCompanyObj["value"].ToString());

            foreach (JObject theResult in lstValues)
            { 
                JsonSerializer theJSONSerializer = new JsonSerializer();
                FOAccountingPeriods accountingPeriod = JsonConvert.DeserializeObject<FOAccountingPeriods>(theResult.ToString());

                DataRow newPeriodRow = dtPeriods.NewRow();
                string strFiscalYear = accountingPeriod.FiscalYear.ToString();
                // FiscalYear arrives as text. A "Cal " prefix is stripped, and the rest must be
                // numeric, because the row assignment converts it into the Int32 FiscalYear
                // column.
                strFiscalYear = strFiscalYear.Replace("Cal ", "");
                newPeriodRow["FiscalYear"] = strFiscalYear;
                newPeriodRow["StartDate"] = accountingPeriod.StartDate;
                newPeriodRow["EndDate"] = accountingPeriod.EndDate;
                newPeriodRow["PeriodName"] = accountingPeriod.PeriodName;
                // Type is kept because Integrate treats a period whose Type is "Opening" as the
                // start of a year, both for period numbering and for finding each year's start
                // date.
                newPeriodRow["Type"] = accountingPeriod.Type;

                dtPeriods.Rows.Add(newPeriodRow);

            }
           
            return dtPeriods;
        }

        /// <summary>
        /// Sends the raw FiscalCalendarPeriodBiEntities records for periods starting on or after
        /// BCCalendarDate to the shared command as step 921. It returns an empty table with only a
        /// StartDate column, and integrateCommand must already exist. Unlike GetD365Calendar, it
        /// applies no calendar filter, so periods of every calendar in the reply are sent.
        /// </summary>
        public DataTable GetD365Calendar2(string companyCode, DateTime BCCalendarDate, System.Data.SqlClient.SqlConnection connection)
        {
            // pull GL calendar from odata calendar
            string strActionURL;
            DataTable dtPeriods = new DataTable();
            DataColumn dcPeriods;

            dtPeriods.TableName = "gl_items_list";

            dcPeriods = new DataColumn();
            dcPeriods.DataType = System.Type.GetType("System.DateTime");
            dcPeriods.ColumnName = "StartDate";
            dcPeriods.ReadOnly = false;
            dcPeriods.Unique = false;
            dtPeriods.Columns.Add(dcPeriods);

            strActionURL = theODataServerName + "/FiscalCalendarPeriodBiEntities";
            strActionURL += "?$filter=StartDate ge " + BCCalendarDate.Year.ToString() + "-";
            if (BCCalendarDate.Month < 10) strActionURL += "0";
            strActionURL += BCCalendarDate.Month.ToString() + "-";
            if (BCCalendarDate.Day < 10) strActionURL += "0";
            strActionURL += BCCalendarDate.Day.ToString();

            IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
            JObject responseJSONCompanyObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
            string theJSON = responseJSONCompanyObj["value"].ToString();
            theReturnedJson = theJSON;
            JArray lstValues = (JArray)JsonConvert.DeserializeObject(theJSON.ToString());

            // The whole array is sent as one JSON string. Text of length zero skips the call.
            integrateCommand.Parameters["@integrate_step"].Value = 921;
            integrateCommand.Parameters["@json"].Value = theReturnedJson;
            if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
            if (theReturnedJson.Length > 0)
                integrateCommand.ExecuteNonQuery();

            return dtPeriods;
        }

        /// <summary>
        /// Looks up the ledger of a legal entity and caches its fiscal calendar, reporting
        /// currency, chart of accounts and record id in fields for the later period, main-account
        /// and currency steps. After one successful load, every later call returns without a
        /// request.
        /// </summary>
        public void GetDefaultSetting(string d365Company, System.Data.SqlClient.SqlConnection connection)
        {
            if (bDefaultsLoaded) return;
            // get D365 primary ledger info
            string strActionURL;

            // LegalEntityId is matched to the given company. If several ledgers match, the last
            // one read wins. If none matches, nothing is cached and the loaded flag stays false.
            strActionURL = theODataServerName + "/Ledgers?$select=LegalEntityId,FiscalCalendar,ReportingCurrency,ChartOfAccounts,LedgerRecId&$filter=LegalEntityId eq '" + d365Company + "'"; 

            IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
            JObject responseJSONCompanyObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
            JArray lstValues = (JArray)JsonConvert.DeserializeObject(responseJSONCompanyObj["value"].ToString());

            foreach (JObject theResult in lstValues)
            {

                JsonSerializer theJSONSerializer = new JsonSerializer();
                FODefaultSettingsLookup defaultSettings = JsonConvert.DeserializeObject<FODefaultSettingsLookup>(theResult.ToString());
                theLegalEntityId = defaultSettings.LegalEntityId;
                theFiscalCalendar = defaultSettings.FiscalCalendar;
                theReportingCurrency = defaultSettings.ReportingCurrency;
                theChartOfAccounts = defaultSettings.ChartOfAccounts;
                theLedgerRecId = defaultSettings.LedgerRecId;
                bDefaultsLoaded = true;

            }

        }

        /// <summary>
        /// Resolves the entity and link sequence to the GL company code, then lists the years for
        /// that company. The lookup matches only an entity flagged as GL-linked whose link has
        /// integration installed. With no match, the output parameter reads as an empty string and
        /// the D365 calls run for an empty company.
        /// </summary>
        public DataTable GetYears(int iEntity, int iLink, System.Data.SqlClient.SqlConnection connection)
        {
            string sqlQuery;

            sqlQuery = "select @gl_company_code=company_code";
            sqlQuery += " from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";

            SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection);

            sqlCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            sqlCommand.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@link_seq"].Value = iLink;

            sqlCommand.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            sqlCommand.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.CommandText = sqlQuery;
            sqlCommand.CommandType = System.Data.CommandType.Text;
            sqlCommand.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            sqlCommand.ExecuteNonQuery();
            string companyCode = sqlCommand.Parameters["@gl_company_code"].Value.ToString();
            return GetYears(companyCode, connection);


        }
        /// <summary>
        /// Returns one row per distinct fiscal year among the periods of the cached calendar that
        /// start on or after the entity's -9982 setting date. The year is used as both item and
        /// info.
        /// </summary>
        public DataTable GetYears(string d365Company, System.Data.SqlClient.SqlConnection connection)
        {
            // pull GL calendar from odata calendar

            // get start date for extract
            DateTime BCCalendarDate = new DateTime(2000, 1,1);
            string strSQLQuery;
            // This query reads iGarvizaEntity, which is set by Integrate or Configure, not by a
            // parameter.
            strSQLQuery = @"select cast(string_value as datetime) startdate from settings where entity_id=@garviza_entity_id and setting=-9982";
            SqlCommand selectCommand = new SqlCommand(strSQLQuery, connection);
            selectCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            selectCommand.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;  

            selectCommand.CommandText = strSQLQuery;
            selectCommand.CommandType = System.Data.CommandType.Text;
            selectCommand.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            SqlDataReader myReader = selectCommand.ExecuteReader();

            // With no settings row, the fixed default date above stays. With several rows, the
            // last one read wins. The cast in the query must produce a datetime, because the value
            // is unboxed as DateTime.
            while (myReader.Read())
            {
                BCCalendarDate = (DateTime)myReader[0];
            }
            myReader.Close();

            DataTable dtPeriods = new DataTable();
            DataColumn dcPeriods;

            dtPeriods.TableName = "gl_items_list";

            dcPeriods = new DataColumn();
            dcPeriods.DataType = System.Type.GetType("System.String");
            dcPeriods.ColumnName = "item";
            dcPeriods.ReadOnly = false;
            dcPeriods.Unique = false;
            dtPeriods.Columns.Add(dcPeriods);

            dcPeriods = new DataColumn();
            dcPeriods.DataType = System.Type.GetType("System.String");
            dcPeriods.ColumnName = "info";
            dcPeriods.ReadOnly = false;
            dcPeriods.Unique = false;
            dtPeriods.Columns.Add(dcPeriods);

            string strActionURL;
            // Loads the ledger first, because the filter below needs theFiscalCalendar.
            if (!bDefaultsLoaded) GetDefaultSetting(d365Company, connection);
            strActionURL = theODataServerName + "/FiscalPeriods?$select=FiscalYear&$filter=Calendar eq '" + theFiscalCalendar + "'";
            strActionURL += " and StartDate ge " + BCCalendarDate.Year.ToString() + "-";
            if (BCCalendarDate.Month < 10) strActionURL += "0";
            strActionURL += BCCalendarDate.Month.ToString() + "-";
            if (BCCalendarDate.Day < 10) strActionURL += "0";
            strActionURL += BCCalendarDate.Day.ToString();

            IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
            JObject responseJSONYearObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
            JArray lstValues = (JArray)JsonConvert.DeserializeObject(responseJSONYearObj["value"].ToString());

            ArrayList years = new ArrayList();
            foreach (JObject period in lstValues)
            {
                JsonSerializer theJSONPeriodSerializer = new JsonSerializer();
                FOFiscalYears fOFiscalYear = JsonConvert.DeserializeObject<FOFiscalYears>(period.ToString());
             
                // Keeps each year once, checked by a linear scan of the years already added, so
                // twelve periods tagged with the same fiscal year give one row. Rows keep the
                // order in which each year first appears. A FiscalYear that is not a number after
                // the prefix is removed makes int.Parse throw.
                int iYear = int.Parse(fOFiscalYear.FiscalYear.Replace("Cal ", ""));
                bool bUniqueValue = true;
                foreach (int i in years)
                {
                    if (i == iYear)
                    {
                        bUniqueValue = false;
                        break;
                    }
                }
                if (bUniqueValue)
                {
                    DataRow newYearRow = dtPeriods.NewRow();
                    newYearRow["item"] = iYear.ToString();
                    newYearRow["info"] = iYear.ToString();
                    dtPeriods.Rows.Add(newYearRow);
                    years.Add(iYear);
                }
            }

            return dtPeriods;
        }


        /// <summary>
        /// Lists every currency of the service, with code, display name, symbol and the raw
        /// decimals value, all stored as text. Integrate stages them after the reporting currency
        /// row.
        /// </summary>
        public DataTable GetD365Currencies(string companyCode, System.Data.SqlClient.SqlConnection connection)
        {
            string strActionURL;
            DataTable dtCurrencies = new DataTable();
            DataColumn dcCurrencies;

            dtCurrencies.TableName = "currencies";

            dcCurrencies = new DataColumn();
            dcCurrencies.DataType = System.Type.GetType("System.String");
            dcCurrencies.ColumnName = "code";
            dcCurrencies.ReadOnly = false;
            dcCurrencies.Unique = false;
            dtCurrencies.Columns.Add(dcCurrencies);

            dcCurrencies = new DataColumn();
            dcCurrencies.DataType = System.Type.GetType("System.String");
            dcCurrencies.ColumnName = "displayName";
            dcCurrencies.ReadOnly = false;
            dcCurrencies.Unique = false;
            dtCurrencies.Columns.Add(dcCurrencies);

            dcCurrencies = new DataColumn();
            dcCurrencies.DataType = System.Type.GetType("System.String");
            dcCurrencies.ColumnName = "symbol";
            dcCurrencies.ReadOnly = false;
            dcCurrencies.Unique = false;
            dtCurrencies.Columns.Add(dcCurrencies);

            dcCurrencies = new DataColumn();
            dcCurrencies.DataType = System.Type.GetType("System.String");
            dcCurrencies.ColumnName = "amountDecimalPlaces";
            dcCurrencies.ReadOnly = false;
            dcCurrencies.Unique = false;
            dtCurrencies.Columns.Add(dcCurrencies);

            // $select asks only for the four fields mapped below. There is no company filter, so
            // every currency known to the service is listed.
            strActionURL = theODataServerName + "/Currencies?$select=CurrencyCode,Name,Symbol,DecimalsCount_MX";

            IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
            JObject responseJSONCurrencyObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
            JArray lstValues = (JArray)JsonConvert.DeserializeObject(responseJSONCurrencyObj["value"].ToString());

            foreach (JObject theResult in lstValues)
            {
                JsonSerializer theJSONCurrencySerializer = new JsonSerializer();
                FOCurrencies fOCurrencies = JsonConvert.DeserializeObject<FOCurrencies>(theResult.ToString());

                DataRow newCurrencyRow = dtCurrencies.NewRow();
                newCurrencyRow["code"] = fOCurrencies.CurrencyCode;
                newCurrencyRow["displayName"] = fOCurrencies.Name;
                newCurrencyRow["symbol"] = fOCurrencies.Symbol;
                // DecimalsCount_MX goes into a string column. Integrate later parses the text
                // before the first ':' as the decimal count.
                newCurrencyRow["amountDecimalPlaces"] = fOCurrencies.DecimalsCount_MX;

                dtCurrencies.Rows.Add(newCurrencyRow);

            }

            return dtCurrencies;
        }

        /// <summary>
        /// Resolves the entity and link to a company code, as GetYears does. Before building the
        /// segment definition, it makes sure the ledger defaults and the shared staging command
        /// exist.
        /// </summary>
        public DataTable GetSegmentDef(int iEntity, int iLink, System.Data.SqlClient.SqlConnection connection)
        {
            string sqlQuery;

            sqlQuery = "select @gl_company_code=company_code";
            sqlQuery += " from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";

            SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection);

            sqlCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            sqlCommand.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@link_seq"].Value = iLink;

            sqlCommand.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            sqlCommand.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.CommandText = sqlQuery;
            sqlCommand.CommandType = System.Data.CommandType.Text;
            sqlCommand.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            sqlCommand.ExecuteNonQuery();
            string companyCode = sqlCommand.Parameters["@gl_company_code"].Value.ToString();

            // Without Integrate (the GetGLItems lookup) the ledger's chart of accounts is not loaded
            // yet, and the staging command that GetMainAccounts and GetD365DimValues send their pages
            // to is made here and prepared once, as D365BCIntegrator does.
            if (!bDefaultsLoaded) GetDefaultSetting(companyCode, connection);
            if (integrateCommand == null)
            {
                integrateCommand = new System.Data.SqlClient.SqlCommand("p_rpt.gl_integration_D365FO", connection);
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
                integrateCommand.Parameters["@integration_code"].Value = "~D365FO~";
                integrateCommand.Parameters.Add("@refresh", System.Data.SqlDbType.SmallInt);
                integrateCommand.Parameters["@refresh"].Value = 0;
                integrateCommand.Parameters.Add("@json", System.Data.SqlDbType.NVarChar, -1);
                integrateCommand.Parameters["@json"].Value = "";
                // This command takes the entity and user from fields rather than from iEntity.
                // iGarvizaUser stays -1 unless Integrate has run. The integration code is the
                // fixed "~D365FO~", not the tag that Integrate reads from the GL link.
                integrateCommand.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
                integrateCommand.Parameters["@seglabels"].Value = 1;
                integrateCommand.Parameters["@user_id"].Value = iGarvizaUser;
                integrateCommand.Parameters["@nat_seg"].Value = 1;
                integrateCommand.Parameters["@year"].Value = "";
                integrateCommand.Parameters["@company_item"].Value = -1;
                integrateCommand.Parameters["@link"].Value = iLink;
                if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
                // The Prepare step runs once, when the command is created. A later call finds the
                // command non-null and skips both the creation and this step.
                integrateCommand.ExecuteNonQuery();
            }
            return GetSegmentDef(companyCode, connection);


        }
        /// <summary>
        /// The dimension order comes from the integration format named 'Garviza', split on "-".
        /// Position 0 is the main account; each later position is a financial dimension.
        /// </summary>
        public DataTable GetSegmentDef(string d365Company, System.Data.SqlClient.SqlConnection connection)
        {
            DataTable dtSegmentDef = new DataTable();
            DataColumn dcSegmentDef;

            dtSegmentDef.TableName = "gl_items_list";

            // figure out the Microsoft dimension setup from the dimension formating string
            dcSegmentDef = new DataColumn();
            dcSegmentDef = new DataColumn();
            dcSegmentDef.DataType = System.Type.GetType("System.String");
            dcSegmentDef.ColumnName = "item";
            dcSegmentDef.ReadOnly = false;
            dcSegmentDef.Unique = false;
            dtSegmentDef.Columns.Add(dcSegmentDef);
            dcSegmentDef = new DataColumn();
            dcSegmentDef.DataType = System.Type.GetType("System.Int32");
            dcSegmentDef.ColumnName = "info";
            dcSegmentDef.ReadOnly = false;
            dcSegmentDef.Unique = false;
            dtSegmentDef.Columns.Add(dcSegmentDef);
            // The dimension's id and company, which GetGLItems records for each segment.
            dtSegmentDef.Columns.Add("dItem", typeof(string));
            dtSegmentDef.Columns.Add("d365Company", typeof(string));

            string strActionURL;
            strActionURL = theODataServerName + "/DimensionIntegrationFormats?$filter=DimensionFormatName eq 'Garviza'";

            IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
            JObject responseJSONObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
            JArray lstValues = (JArray)JsonConvert.DeserializeObject(responseJSONObj["value"].ToString());

            string strResponse = "";
            // If no format named 'Garviza' is returned, the string stays empty and the split
            // yields a single empty name, so the table gets one row whose item is "". With several
            // formats, the last one read wins.
            foreach (JObject theResult in lstValues)
            {
                    JsonSerializer theJSONSerializer = new JsonSerializer();
                    FODimensionFormat dimensionFormat = JsonConvert.DeserializeObject<FODimensionFormat>(theResult.ToString());

                    strResponse = dimensionFormat.FinancialDimensionFormat;
            }

            // A format of "MainAccount-BusinessUnit-Department" gives three rows in that order.
            // Position 0 becomes segment 1, position 1 becomes segment 2, and so on.
            string[] strDimensions = strResponse.Split('-');

            DataRow dcTableRow = null;
            foreach (string strDimension in strDimensions)
            {
                dcTableRow = dtSegmentDef.NewRow();
                dcTableRow["item"] = strDimension;
                dcTableRow["dItem"] = strDimension;
                dcTableRow["d365Company"] = d365Company;
                dtSegmentDef.Rows.Add(dcTableRow);
            }

            // for each dimension, get the max length.
            int iSegmentLength = GetMainAccounts(d365Company, connection);
            int iPos = 0;
            foreach (DataRow dr in dtSegmentDef.Rows)
            {
                if (iPos == 0)
                {
                    dr.BeginEdit();
                    dr["info"] = iSegmentLength;
                    dr.EndEdit();
                }
                else
                {
                    string strDimensionID = dr["item"].ToString();
                    // Position iPos is segment iPos + 1. That number is both the step sent with
                    // the staged pages and the slot of iSegmentLengths that GetD365DimValues
                    // fills. A dimension with no staged values gets length 0.
                    iSegmentLength = GetD365DimValues(strDimensionID, iPos + 1, d365Company, connection);
                    dr.BeginEdit();
                    dr["info"] = iSegmentLengths[iPos + 1];
                    dr.EndEdit();
                }
                iPos++;
            }
            return dtSegmentDef;
        }

        /// <summary>
        /// Stages every value of one financial dimension through integrateCommand, page by page,
        /// with iSeg as the step. It then reads back the longest staged code for that segment,
        /// entity and user, stores it in iSegmentLengths[iSeg] and returns it. The shared command
        /// must already exist.
        /// </summary>
        public int GetD365DimValues(string dimensionID, int iSeg, string d365Company, System.Data.SqlClient.SqlConnection connection)
        {
            int iSegmentLength = 0;

            string strTableName = dimensionID;
            DataTable dtDimValuesDef = new DataTable();
            DataColumn dcDimValuesDef = new DataColumn();

            dtDimValuesDef.TableName = strTableName;

            dcDimValuesDef = new DataColumn();
            dcDimValuesDef.DataType = System.Type.GetType("System.String");
            dcDimValuesDef.ColumnName = "id";
            dcDimValuesDef.ReadOnly = false;
            dcDimValuesDef.Unique = false;
            dtDimValuesDef.Columns.Add(dcDimValuesDef);

            dcDimValuesDef = new DataColumn();
            dcDimValuesDef.DataType = System.Type.GetType("System.String");
            dcDimValuesDef.ColumnName = "code";
            dcDimValuesDef.ReadOnly = false;
            dcDimValuesDef.Unique = false;
            dtDimValuesDef.Columns.Add(dcDimValuesDef);

            dcDimValuesDef = new DataColumn();
            dcDimValuesDef.DataType = System.Type.GetType("System.String");
            dcDimValuesDef.ColumnName = "displayName";
            dcDimValuesDef.ReadOnly = false;
            dcDimValuesDef.Unique = false;
            dtDimValuesDef.Columns.Add(dcDimValuesDef);

            dcDimValuesDef = new DataColumn();
            dcDimValuesDef.DataType = System.Type.GetType("System.DateTime");
            dcDimValuesDef.ColumnName = "lastModifiedDateTime";
            dcDimValuesDef.ReadOnly = false;
            dcDimValuesDef.Unique = false;
            dtDimValuesDef.Columns.Add(dcDimValuesDef);

            string strActionURL = theODataServerName + "/FinancialDimensionValues";
            // get count for dims.
            long theTotalDims = 0;
            string strActionStart = strActionURL;
            // Only the values of this dimension are counted and paged. The same filter goes into
            // the $count URL and into every page URL, so the page count matches the pages fetched.
            string strFilter = "$filter=FinancialDimension eq '" + strTableName + "'";
            strActionURL = strActionStart + "/$count?" + strFilter;
            string strCount = ExecuteCommand(strActionURL, connection).Content;
            // Removes control and format characters, such as a byte-order mark, from the $count
            // reply, so that the parse sees only the digits of the plain-text number.
            strCount = Regex.Replace(strCount, @"\p{C}+", string.Empty);
            try
            {
                strCount.Trim();
                theTotalDims = long.Parse(strCount);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                theTotalDims = Convert.ToInt64(strCount);
            }
            // A count of 0 still leaves one page here, so one page request is made even for an
            // empty dimension.
            long iPageCount = 1;
            if (theTotalDims > iThrottleLimit)
            {
                iPageCount = theTotalDims / iThrottleLimit;
                if (iPageCount * iThrottleLimit < theTotalDims) iPageCount++;
            }

            for (int iCurrentCount = 0; iCurrentCount < iPageCount; iCurrentCount++)
            {
                strActionURL = strActionStart + "?$skip=";
                int iSkip = iCurrentCount * iThrottleLimit;
                strActionURL += iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + strFilter;
                strActionURL += "&$select=DimensionValue,Description,IsTotal";

                IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
                JObject responseJSONCompanyObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
                string theJSON = responseJSONCompanyObj["value"].ToString();
                theReturnedJson = theJSON;

                // The segment number is sent as the step value for these pages.
                integrateCommand.Parameters["@integrate_step"].Value = iSeg;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
                if (theReturnedJson.Length > 0) integrateCommand.ExecuteNonQuery();
                theReturnedJson = "";
            }

            string sqlQuery;

            // The longest staged code for this segment, entity and user becomes the segment
            // length. iSeg is written into the text as a number.
            sqlQuery = "select @len=max(len(code)) from p_rpt.gl_segment_staging where seg_num=" + iSeg.ToString() + " and entity_id = @garviza_entity_id and user_id=@user_id";


            SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection);

            sqlCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;

            sqlCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@user_id"].Value = iGarvizaUser;

            sqlCommand.Parameters.Add("@len", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@len"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.CommandText = sqlQuery;
            sqlCommand.CommandType = System.Data.CommandType.Text;
            sqlCommand.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            sqlCommand.ExecuteNonQuery();
            // max(len) returns NULL when nothing was staged, which gives a length of 0.
            string strLen = sqlCommand.Parameters["@len"].Value.ToString();
            iSegmentLengths[iSeg] = iSegmentLength = strLen.Length == 0 ? 0 : int.Parse(strLen);
            return iSegmentLength;
        }

        /// <summary>
        /// Resolves the entity and link to a company code with the same GL-link lookup as GetYears,
        /// then lists that company's books.
        /// </summary>
        public DataTable GetBooks(int iEntity, int iLink, System.Data.SqlClient.SqlConnection connection)
        {
            string sqlQuery;

            sqlQuery = "select @gl_company_code=company_code";
            sqlQuery += " from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";

            SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection);

            sqlCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            sqlCommand.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@link_seq"].Value = iLink;

            sqlCommand.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            sqlCommand.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.CommandText = sqlQuery;
            sqlCommand.CommandType = System.Data.CommandType.Text;
            sqlCommand.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            sqlCommand.ExecuteNonQuery();
            string companyCode = sqlCommand.Parameters["@gl_company_code"].Value.ToString();
            return GetBooks(companyCode, connection);


        }
        /// <summary>
        /// Returns the books of a company: a fixed ACTUAL row first, then one row per budget model
        /// of that company, with BudgetModel as item and Name as info. Integrate stages every row,
        /// so ACTUAL is always staged.
        /// </summary>
        public DataTable GetBooks(string d365Company, System.Data.SqlClient.SqlConnection connection)
        {
            DataTable dtGeneralItems = new DataTable();
            DataColumn dcGeneralItems;

            dtGeneralItems.TableName = "gl_items_list";

            dcGeneralItems = new DataColumn();
            dcGeneralItems.DataType = System.Type.GetType("System.String");
            dcGeneralItems.ColumnName = "item";
            dcGeneralItems.ReadOnly = false;
            dcGeneralItems.Unique = false;
            dtGeneralItems.Columns.Add(dcGeneralItems);

            dcGeneralItems = new DataColumn();
            dcGeneralItems.DataType = System.Type.GetType("System.String");
            dcGeneralItems.ColumnName = "info";
            dcGeneralItems.ReadOnly = false;
            dcGeneralItems.Unique = false;
            dtGeneralItems.Columns.Add(dcGeneralItems);
            // Loads the ledger defaults if they are not yet loaded. The budget query itself
            // filters only on dataAreaId.
            if (!bDefaultsLoaded) GetDefaultSetting(d365Company, connection);
            string strActionURL;

            // Budget models are filtered on dataAreaId, the company code. The ledger query in
            // GetDefaultSetting matches the same code against LegalEntityId instead.
            strActionURL = theODataServerName + "/BudgetModels?$select=BudgetModel,Name&$filter=dataAreaId eq '"+d365Company+"'";

             IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
            JObject responseJSONBudgetsObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
            JArray lstValues = (JArray)JsonConvert.DeserializeObject(responseJSONBudgetsObj["value"].ToString());

            DataRow newGenLdgrRow = dtGeneralItems.NewRow();
            newGenLdgrRow["item"] = "ACTUAL";
            newGenLdgrRow["info"] = "ACTUAL";

            dtGeneralItems.Rows.Add(newGenLdgrRow);

            foreach (JObject theResult in lstValues)
            {
                JsonSerializer theJSONBudgetSerializer = new JsonSerializer();
                FOBudgetNames budgetInfo = JsonConvert.DeserializeObject<FOBudgetNames>(theResult.ToString());

                newGenLdgrRow = dtGeneralItems.NewRow();
                newGenLdgrRow["item"] = budgetInfo.BudgetModel.ToString();
                newGenLdgrRow["info"] = budgetInfo.Name.ToString();

                dtGeneralItems.Rows.Add(newGenLdgrRow);

            }

            return dtGeneralItems;
        }
        /// <summary>
        /// Stages every main account of the cached chart of accounts through integrateCommand as
        /// step 1. It then returns the longest main-account code staged for segment 1 and keeps
        /// that value in iSegmentLengths[1]. It needs the ledger defaults and the shared command.
        /// </summary>
        public int GetMainAccounts(string companyName, System.Data.SqlClient.SqlConnection connection)
        {
            int iSegmentLength = 0;

            string strTableName = "main_accounts";
            DataTable dtMainAccountsDef = new DataTable();
            DataColumn dcMainAccountsDef = new DataColumn();

            dtMainAccountsDef.TableName = strTableName;

            dcMainAccountsDef = new DataColumn();
            dcMainAccountsDef.DataType = System.Type.GetType("System.String");
            dcMainAccountsDef.ColumnName = "MainAccountId";
            dcMainAccountsDef.ReadOnly = false;
            dcMainAccountsDef.Unique = false;
            dtMainAccountsDef.Columns.Add(dcMainAccountsDef);

            dcMainAccountsDef = new DataColumn();
            dcMainAccountsDef.DataType = System.Type.GetType("System.String");
            dcMainAccountsDef.ColumnName = "Name";
            dcMainAccountsDef.ReadOnly = false;
            dcMainAccountsDef.Unique = false;
            dtMainAccountsDef.Columns.Add(dcMainAccountsDef);

            dcMainAccountsDef = new DataColumn();
            dcMainAccountsDef.DataType = System.Type.GetType("System.String");
            dcMainAccountsDef.ColumnName = "MainAccountCategory";
            dcMainAccountsDef.ReadOnly = false;
            dcMainAccountsDef.Unique = false;
            dtMainAccountsDef.Columns.Add(dcMainAccountsDef);

            dcMainAccountsDef = new DataColumn();
            dcMainAccountsDef.DataType = System.Type.GetType("System.String");
            dcMainAccountsDef.ColumnName = "AccountCategoryDescription";
            dcMainAccountsDef.ReadOnly = false;
            dcMainAccountsDef.Unique = false;
            dtMainAccountsDef.Columns.Add(dcMainAccountsDef);

            dcMainAccountsDef = new DataColumn();
            dcMainAccountsDef.DataType = System.Type.GetType("System.String");
            dcMainAccountsDef.ColumnName = "MainAccountType";
            dcMainAccountsDef.ReadOnly = false;
            dcMainAccountsDef.Unique = false;
            dtMainAccountsDef.Columns.Add(dcMainAccountsDef);

            dcMainAccountsDef = new DataColumn();
            dcMainAccountsDef.DataType = System.Type.GetType("System.String");
            dcMainAccountsDef.ColumnName = "DebitCreditDefault";
            dcMainAccountsDef.ReadOnly = false;
            dcMainAccountsDef.Unique = false;
            dtMainAccountsDef.Columns.Add(dcMainAccountsDef);

            string strActionURL = theODataServerName + "/MainAccounts";
            // get count for dims.
            long theTotalDims = 0;
            string strActionStart = strActionURL;
            // The filter uses the cached chart of accounts, so GetDefaultSetting must have loaded
            // it. Integrate stops earlier when that value is empty.
            string strFilter = "$filter=ChartOfAccounts eq '" + theChartOfAccounts +"'";
            strActionURL = strActionStart + "/$count?" + strFilter;
            string strCount = ExecuteCommand(strActionURL, connection).Content;
            strCount = Regex.Replace(strCount, @"\p{C}+", string.Empty);
            try
            {
                strCount.Trim();
                theTotalDims = long.Parse(strCount);
            }
            catch (Exception e)
            {
                string strError = e.Message;
                theTotalDims = Convert.ToInt64(strCount);
            }
            long iPageCount = 1;
            if (theTotalDims > iThrottleLimit)
            {
                iPageCount = theTotalDims / iThrottleLimit;
                if (iPageCount * iThrottleLimit < theTotalDims) iPageCount++;
            }

            for (int iCurrentCount = 0; iCurrentCount < iPageCount; iCurrentCount++)
            {
                strActionURL = strActionStart + "?$skip=";
                int iSkip = iCurrentCount * iThrottleLimit;
                strActionURL += iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + strFilter;
                strActionURL += "&$select=MainAccountId,Name,MainAccountCategory,AccountCategoryDescription,MainAccountType,DebitCreditDefault,MainAccountRecId";

                IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
                JObject responseJSONCompanyObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
                string theJSON = responseJSONCompanyObj["value"].ToString();
                theReturnedJson = theJSON;

                // Main-account pages are sent as step 1, and the length query below reads seg_num
                // 1 from the same staging table.
                integrateCommand.Parameters["@integrate_step"].Value = 1;
                integrateCommand.Parameters["@json"].Value = theReturnedJson;
                if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
                if(theReturnedJson.Length>0) integrateCommand.ExecuteNonQuery();
                theReturnedJson = "";
            }
            string sqlQuery;

            sqlQuery = "select @len=max(len(code)) from p_rpt.gl_segment_staging where seg_num=1 and entity_id = @garviza_entity_id and user_id=@user_id";


            SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection);

            sqlCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@garviza_entity_id"].Value = iGarvizaEntity;

            sqlCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@user_id"].Value = iGarvizaUser;

            sqlCommand.Parameters.Add("@len", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@len"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.CommandText = sqlQuery;
            sqlCommand.CommandType = System.Data.CommandType.Text;
            sqlCommand.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            sqlCommand.ExecuteNonQuery();
            string strLen = sqlCommand.Parameters["@len"].Value.ToString();
            // A NULL maximum, when nothing was staged, comes back as an empty string and gives
            // length 0. The value is also kept in slot 1 of iSegmentLengths.
            iSegmentLengths[1] = iSegmentLength = strLen.Length == 0 ? 0 : int.Parse(strLen);
            return iSegmentLength;
        }

        /// <summary>
        /// Builds a table keyed by Dimension_Set_ID with one string column per segment name in
        /// dtSegDef. Each set's dimension entries fill the columns named by their Dimension_Code.
        /// GetBudgets looks these rows up by set id to fill the budget dimensions.
        /// </summary>
        public DataTable GetD365DimensionSets(string companyCode, DataTable dtSegDef, System.Data.SqlClient.SqlConnection connection)
        {
            DataTable dtDimensionSets = new DataTable();
            DataColumn dcDimensionSets;

            dtDimensionSets.TableName = "dimension_sets";

            dcDimensionSets = new DataColumn();
            dcDimensionSets.DataType = System.Type.GetType("System.Int32");
            dcDimensionSets.ColumnName = "Dimension_Set_ID";
            dcDimensionSets.ReadOnly = false;
            dcDimensionSets.Unique = false;
            dtDimensionSets.Columns.Add(dcDimensionSets);
            // The id column becomes the primary key after the segment columns are added. Rows.Find
            // in GetBudgets depends on that key.
            DataColumn[] _primarykeys = new DataColumn[1];
            _primarykeys[0] = dcDimensionSets;
            foreach (DataRow dimension in dtSegDef.Rows)
            {
                string strColName = dimension["item"].ToString();
                dcDimensionSets = new DataColumn();
                dcDimensionSets.DataType = System.Type.GetType("System.String");
                dcDimensionSets.ColumnName = strColName;
                dcDimensionSets.ReadOnly = false;
                dcDimensionSets.Unique = false;
                dtDimensionSets.Columns.Add(dcDimensionSets);
            }

            dtDimensionSets.PrimaryKey = _primarykeys;

            string strActionURL;

            strActionURL = theODataServerName + "Company('"+companyCode+"')/DimensionSetEntries";

            IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
            JObject responseJSONCompanyObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
            JArray lstValues = (JArray)JsonConvert.DeserializeObject(responseJSONCompanyObj["value"].ToString());

            int iDimSetID = -1;
            int iLastDimSetID = -1;
            DataRow newDimensionRow=null;
            foreach (JObject dimensionValuesObj in lstValues)
            {
                JsonSerializer theJSONSerializer = new JsonSerializer();
                FODimensionSet fODimensionSet = JsonConvert.DeserializeObject<FODimensionSet>(dimensionValuesObj.ToString());
                iDimSetID = fODimensionSet.Dimension_Set_ID;
                // Entries must arrive grouped by Dimension_Set_ID, because a new row starts
                // whenever the id changes. An id that appears again after a different id would add
                // a second row with the same key, and Rows.Add would throw.
                if (iDimSetID != iLastDimSetID)
                {
                    newDimensionRow = dtDimensionSets.NewRow();
                    newDimensionRow["Dimension_Set_ID"] = iDimSetID;
                    foreach (DataRow dimension in dtSegDef.Rows)
                    {
                        string strColname = dimension["item"].ToString();
                        newDimensionRow[strColname] = "";
                    }
                    dtDimensionSets.Rows.Add(newDimensionRow);
                    iLastDimSetID = iDimSetID;
                }
                // Each entry sets only the column named like its Dimension_Code, and codes with no
                // matching segment column are dropped. An entry whose id is -1 equals the starting
                // value, so it opens no row and is skipped here.
                if (iLastDimSetID != -1)
                {
                    foreach (DataRow dimension in dtSegDef.Rows)
                    {
                        string strColName = dimension["item"].ToString();
                        if (strColName.CompareTo(fODimensionSet.Dimension_Code) == 0)
                        {
                            newDimensionRow[strColName] = fODimensionSet.Dimension_Value_Code;
                            break;
                        }
                    }
                }
            }

            return dtDimensionSets;
        }

        /// <summary>
        /// Sends a GET to the full URL with a fresh bearer token and returns the response whatever
        /// its status, except 429. The SQL connection is used only to log throttling pauses.
        /// </summary>
        public IRestResponse ExecuteCommand(string strCommand, System.Data.SqlClient.SqlConnection connection)
        {
            var client = new RestClient(strCommand);
            // The timeout is in milliseconds, so 600,000 allows ten minutes per request.
            client.Timeout = 600000;
            IRestResponse theResponse = client.Execute(GetRequestAuthBasic());
            // On HTTP 429, the Retry-After header is read as whole seconds and an events row
            // records the pause. The thread then sleeps that long and repeats the request with a
            // new token. The loop ends at the first reply that is not 429.
            while (theResponse.StatusCode==(HttpStatusCode)429)
            {
                string strValue;
                strValue = theResponse.Headers.Where(x => x.Name == "Retry-After")
                .Select(x => x.Value)
                .FirstOrDefault().ToString();
                int iCountSecs = int.Parse(strValue);
                SqlDataAdapter myCommand = new SqlDataAdapter();
                System.Data.SqlClient.SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);

                string strErr = "D365 Throttling Pause - Retry-After: "+ strValue;
                cmdSQL.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                cmdSQL.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                cmdSQL.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                cmdSQL.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                cmdSQL.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar,50);
                cmdSQL.Parameters["@entity_id"].Value = iGarvizaEntity;
                cmdSQL.Parameters["@user_id"].Value = iGarvizaUser;
                cmdSQL.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(strCommand);
                cmdSQL.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strErr);
                cmdSQL.Parameters["@feature"].Value = "D365";

                myCommand.InsertCommand = cmdSQL;
                myCommand.InsertCommand.Connection = connection;

                if (myCommand.InsertCommand.Connection.State != ConnectionState.Open)
                {
                    myCommand.InsertCommand.Connection.Open();
                }

                myCommand.InsertCommand.ExecuteNonQuery();
                // The log insert closes the connection afterwards. Callers reopen it when they
                // find it closed.
                myCommand.InsertCommand.Connection.Close();

                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(iCountSecs));
                theResponse = client.Execute(GetRequestAuthBasic());
            }
            return theResponse;
        }
        /// <summary>
        /// Stages the general journal headers of the Current posting layer, page by page as step
        /// 990, so that GetTransactions3 can then fetch their account entries. With iRefresh 0 it
        /// takes headers created on or after last_run. Otherwise, when year is given, it takes
        /// headers whose accounting dates fall in the year that begins at startPeriod. Both cases
        /// add BCBeginDate as a lower bound. Failures are written to the events table and are not
        /// thrown.
        /// </summary>
        public void GetTransactions1(string companyCode, DataTable dtSegDef, string year, DateTime startPeriod, DateTime last_run, int iRefresh, bool bClosing, DateTime BCBeginDate, System.Data.SqlClient.SqlConnection connection)
        {
            // The outer loop runs once, because iCountPeriods is 1 in every case.
            int iCountPeriods = 1;
            if (iRefresh == 0) iCountPeriods = 1;
            string strActionURL="";
            string strErrCode="";
            try
            {
                for (int iRetry = 1; iRetry <= iCountPeriods; iRetry++)
                {
                    long iTotalTransactions = 0;

                    strActionURL = theODataServerName + "/GeneralJournalEntryBiEntities";
                    string strActionStart = strActionURL;

                    string strFilter = "";
                    if (iRefresh == 0)
                    {
                        // last_run is written in round-trip format with "Z" appended, so the
                        // service reads it as UTC. Integrate has already shifted it from server
                        // time to UTC.
                        strFilter += "$filter=CreatedOn ge " + last_run.ToString("o") + "Z";
                    }
                    else
                    {
                        if (year.Length > 0)
                        {
                            // The window ends one day before the same date a year later, at
                            // 23:59:59. A year starting on the 1st of month 7 ends on the 30th of
                            // month 6.
                            DateTime dtEndDate = startPeriod.AddYears(1);
                            dtEndDate = dtEndDate.AddDays(-1);
                            strFilter += "$filter=AccountingDate ge " + startPeriod.Year.ToString() + "-";
                            if (startPeriod.Month < 10) strFilter += "0";
                            strFilter += startPeriod.Month.ToString() + "-";
                            if (startPeriod.Day < 10) strFilter += "0";
                            strFilter += startPeriod.Day.ToString() + "T00:00:00.00Z and AccountingDate ";
                            strFilter += "le " + dtEndDate.Year.ToString() + "-";
                            if (dtEndDate.Month < 10) strFilter += "0";
                            strFilter += dtEndDate.Month.ToString() + "-";
                            if (dtEndDate.Day < 10) strFilter += "0";
                            strFilter += dtEndDate.Day.ToString() + "T23:59:59.00Z";
                        }
                    }
                    strFilter += " and AccountingDate ge " + BCBeginDate.Year.ToString() + "-";
                    if (BCBeginDate.Month < 10) strFilter += "0";
                    strFilter += BCBeginDate.Month.ToString() + "-";
                    if (BCBeginDate.Day < 10) strFilter += "0";
                    strFilter += BCBeginDate.Day.ToString();

                    // Only the Current posting layer is fetched. The enum value is written with
                    // its full type name, as OData enum literals are.
                    strFilter += " and PostingLayer eq Microsoft.Dynamics.DataEntities.CurrentOperationsTax'Current'";

                    strActionURL = strActionStart + "/$count?" + strFilter;
                    IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
                    
                    string strCount = theRESTResponse.Content;

                    strCount = Regex.Replace(strCount, @"\p{C}+", string.Empty);
                    try
                    {
                        strCount.Trim();
                        iTotalTransactions = long.Parse(strCount);
                    }
                    catch (Exception e)
                    {
                        string strError = e.Message;
                        iTotalTransactions = Convert.ToInt64(strCount);
                    }

                    long iPageCount = 1;

                    if (iTotalTransactions > iThrottleLimit)
                    {
                        iPageCount = iTotalTransactions / iThrottleLimit;
                        if (iPageCount * iThrottleLimit < iTotalTransactions) iPageCount++;
                    }
                    // A count of zero means no page requests at all, unlike the main-account and
                    // dimension loops, which always make one.
                    if (iTotalTransactions == 0) iPageCount = 0;

                    for (int iGenLdgrCount = 0; iGenLdgrCount < iPageCount; iGenLdgrCount++)
                    {
                        strActionURL = strActionStart + "?$skip=";
                        int iSkip = iGenLdgrCount * iThrottleLimit;
                        strActionURL += iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + strFilter;
                        strActionURL += "&$select=JournalNumber,AccountingDate,SubledgerVoucher,DocumentDate,DocumentNumber,SourceKey,FiscalCalendarPeriod,PostingLayer,SubledgerVoucherDataAreaId";
                        theRESTResponse = ExecuteCommand(strActionURL, connection);
                        // A page with a status other than OK is logged with its URL and status and
                        // then skipped. Later pages still run.
                        if (theRESTResponse.StatusCode != HttpStatusCode.OK)
                        {
                            strErrCode = theRESTResponse.StatusCode.ToString();
                            string strErrLog = "status: " + strErrCode + " err: " + theRESTResponse.ErrorMessage;
                                SqlDataAdapter myCommand = new SqlDataAdapter();
                                System.Data.SqlClient.SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                                cmdSQL.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                                cmdSQL.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                                cmdSQL.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                                cmdSQL.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                                cmdSQL.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                                cmdSQL.Parameters["@entity_id"].Value = iGarvizaEntity;
                                cmdSQL.Parameters["@user_id"].Value = iGarvizaUser;
                                cmdSQL.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(strActionURL);
                                cmdSQL.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strErrLog);
                                cmdSQL.Parameters["@feature"].Value = "D365";

                                myCommand.InsertCommand = cmdSQL;
                                myCommand.InsertCommand.Connection = connection;

                                if (myCommand.InsertCommand.Connection.State != ConnectionState.Open)
                                {
                                    myCommand.InsertCommand.Connection.Open();
                                }

                                myCommand.InsertCommand.ExecuteNonQuery();
                                myCommand.InsertCommand.Connection.Close();
                        }
                        else
                        {

                            JObject responseJSONGenLdgrObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
                            string theJSON = responseJSONGenLdgrObj["value"].ToString();
                            theReturnedJson = theJSON;

                            // 99 * 10 is step 990.
                            integrateCommand.Parameters["@integrate_step"].Value = 99 * 10;
                            integrateCommand.Parameters["@json"].Value = theReturnedJson;
                            if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
                            if (theReturnedJson.Length > 0) integrateCommand.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Any exception, including a failed parse of the count, ends this method. It is
                // logged with the last URL built and the last failed status, and the caller
                // carries on.
                string strFullError;

                strFullError = "status: " + strErrCode + " " + e.Message;
                {
                    {
                        SqlDataAdapter myCommand = new SqlDataAdapter();
                        System.Data.SqlClient.SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                        cmdSQL.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                        cmdSQL.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                        cmdSQL.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                        cmdSQL.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                        cmdSQL.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                        cmdSQL.Parameters["@entity_id"].Value = iGarvizaEntity;
                        cmdSQL.Parameters["@user_id"].Value = iGarvizaUser;
                        cmdSQL.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(strActionURL);
                        cmdSQL.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strFullError);
                        cmdSQL.Parameters["@feature"].Value = "D365";

                        myCommand.InsertCommand = cmdSQL;
                        myCommand.InsertCommand.Connection = connection;

                        if (myCommand.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            myCommand.InsertCommand.Connection.Open();
                        }

                        myCommand.InsertCommand.ExecuteNonQuery();
                        myCommand.InsertCommand.Connection.Close();
                    }
                }
                }
        }
        /// <summary>
        /// Fetches the account entries for staged journal headers that have none staged yet.
        /// Consecutive header keys are merged into ranges of at most 1000, and each range is
        /// fetched with a range filter and sent page by page as step 991. Running it after
        /// GetTransactions1 picks up the headers just staged. Running it again retries only the
        /// headers whose entries are still missing.
        /// </summary>
        public void GetTransactions3(string companyCode, int iEntity, DataTable dtSegDef, string year,  DateTime startPeriod, DateTime last_run, int iRefresh, bool bClosing, DateTime BCBeginDate, System.Data.SqlClient.SqlConnection connection)
        {
            string sqlQuery;

            // Selects journal headers that were staged but have no staged account entries yet, in
            // ascending key order. The ordering is what lets consecutive keys be merged into
            // ranges below.
            sqlQuery = "select distinct a.SourceKey from p_rpt.gl_D365GJE_Staging a left join p_rpt.gl_D365GJAE_Staging b on a.entity_id=b.entity_id and a.SourceKey=b.GeneralJournalEntry where a.entity_id = @garviza_entity_id and b.SourceKey is null order by 1";

            SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection);

            sqlCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@garviza_entity_id"].Value = iEntity;


            sqlCommand.CommandText = sqlQuery;
            sqlCommand.CommandType = System.Data.CommandType.Text;
            sqlCommand.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            SqlDataAdapter myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = sqlCommand;
            DataSet topdataset = new DataSet();
            myAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            // If the fill fails, the error is dropped and the Journals table is missing. The row
            // loop below then throws, and the outer handler logs it.
            try
            {
                myAdapter.Fill(topdataset, "Journals");
            }
            catch (SqlException e)
            {
                string strErr = e.Message;
            }
            catch (System.ArgumentException eArg)
            {
                string eMsg = eArg.Message;
            }
            catch (Exception e)
            {
                string strGenErr = e.Message;
            }
            finally { }
            // The fill's connection is closed here, and the later SQL calls reopen it.
            myAdapter.SelectCommand.Connection.Close();

            string strActionURL = "";
            string strErrCode = "";

            // Range state. iStart and iEnd bound the current run of consecutive keys, iCount
            // counts the keys in it, and the value 1000 marks a range to flush. bNewRange means
            // the next key opens a range, and bFinalJRow means a gap forced the flush.
            long iStart = 0;
            long iEnd = 0;
            int iCount = 0;
            bool bNewRange = true;
            bool bFinalJRow = false;
            try
            {
                int iJCount = topdataset.Tables["Journals"].Rows.Count;
                int iJPos = 0;
                foreach (DataRow dataRow in topdataset.Tables["Journals"].Rows)
                {
                    iJPos++;
                    // Opens a range with this key when more rows follow. The last row always goes
                    // to the else branch, so that it is flushed.
                    if (bNewRange && iJPos < iJCount)
                    {
                        iStart = iEnd = long.Parse(dataRow["SourceKey"].ToString());
                        bNewRange = false;
                        iCount++;
                    }
                    else
                    {
                        long iLine = long.Parse(dataRow["SourceKey"].ToString());
                        // A key more than one past iEnd is a gap. The current range is flushed,
                        // and the gap key waits in iLine to open the next range. Keys 5, 6, 7 and
                        // 10 give a flush of 5 to 7, then a flush of 10 alone.
                        if (iEnd != 0 && iLine > (iEnd + 1))
                        {
                            iCount = 1000;
                            if (iEnd == 0) iEnd = iStart;
                            bFinalJRow = true;
                        }
                        else
                        {
                            if (bNewRange)
                            {
                                iStart = iEnd = iLine;

                            }
                            else
                            {
                                iEnd = iLine;

                            }

                            // Counting also caps a range. The thousandth consecutive key brings
                            // iCount to 1000 and flushes the range, so one request covers at most
                            // 1000 journals.
                            iCount++;
                        }
                       
                        // The last row forces a flush of whatever range is open. If iEnd is still
                        // 0, the range is iStart alone.
                        if (iJPos >= iJCount)
                        {
                            iCount = 1000;
                            if (iEnd == 0) iEnd = iStart;
                        }
                        // Runs at most twice: once for the open range, and once more when the last
                        // row was a gap key that must be flushed on its own.
                        while (iCount == 1000)
                        {
                            strActionURL = theODataServerName + "/GeneralJournalAccountEntryBiEntities";
                            string strActionStart = strActionURL;

                            string strFilter = "$filter=GeneralJournalEntry ";
                            string strFilterRange;
                            // A single key uses eq, and a range uses ge and le. Keys 5 to 7 give
                            // "ge 5 and GeneralJournalEntry le 7".
                            if (iStart == iEnd) strFilterRange = strFilter + " eq " + iStart.ToString(); else strFilterRange = strFilter + " ge " + iStart.ToString() + " and GeneralJournalEntry le " + iEnd.ToString();
                            strActionURL = strActionStart + "/$count?" + strFilterRange;

                            IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);

                            string strCount = theRESTResponse.Content;
                            strCount = Regex.Replace(strCount, @"\p{C}+", string.Empty);
                            long iCount2;
                            try
                            {
                                strCount.Trim();
                                iCount2 = long.Parse(strCount);
                            }
                            catch (Exception e)
                            {
                                string strError = e.Message;
                                iCount2 = Convert.ToInt64(strCount);
                            }


                            long iPageCount = 1;

                            // An empty range makes no page requests. A range with more than 10,000
                            // entries is paged as elsewhere.
                            if (iCount2 == 0) iPageCount = 0;

                            if (iCount2 > iThrottleLimit)
                            {
                                iPageCount = iCount2 / iThrottleLimit;
                                if (iPageCount * iThrottleLimit < iCount2) iPageCount++;
                            }


                            for (int iGenLdgrCount = 0; iGenLdgrCount < iPageCount; iGenLdgrCount++)
                            {
                                strActionURL = strActionStart + "?$skip=";
                                int iSkip = iGenLdgrCount * iThrottleLimit;
                                strActionURL += iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + strFilterRange;
                                strActionURL += "&$select=SourceKey,PostingType,AccountingCurrencyAmount,IsCredit,GeneralJournalEntry,TransactionCurrencyCode,Text,TransactionCurrencyAmount,Quantity,MainAccount,LedgerDimensionValuesJson";
                                theRESTResponse = ExecuteCommand(strActionURL, connection);
                                if (theRESTResponse.StatusCode != HttpStatusCode.OK)
                                {
                                    strErrCode = theRESTResponse.StatusCode.ToString();
                                    string strErr = "status: " + strErrCode;
                                    SqlDataAdapter myCommand = new SqlDataAdapter();
                                    System.Data.SqlClient.SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                                    cmdSQL.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                                    cmdSQL.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                                    cmdSQL.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                                    cmdSQL.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                                    cmdSQL.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                                    cmdSQL.Parameters["@entity_id"].Value = iGarvizaEntity;
                                    cmdSQL.Parameters["@user_id"].Value = iGarvizaUser;
                                    cmdSQL.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(strActionURL);
                                    cmdSQL.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strErr);
                                    cmdSQL.Parameters["@feature"].Value = "D365";

                                    myCommand.InsertCommand = cmdSQL;
                                    myCommand.InsertCommand.Connection = connection;

                                    if (myCommand.InsertCommand.Connection.State != ConnectionState.Open)
                                    {
                                        myCommand.InsertCommand.Connection.Open();
                                    }

                                    myCommand.InsertCommand.ExecuteNonQuery();
                                    myCommand.InsertCommand.Connection.Close();
                                }
                                else
                                {
                                    JObject responseJSONGenLdgrObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
                                    string theJSON = responseJSONGenLdgrObj["value"].ToString();
                                    theReturnedJson = theJSON;
                                    JArray lstValues = (JArray)JsonConvert.DeserializeObject(theJSON.ToString());

                                    // Account-entry pages are sent as step 991.
                                    integrateCommand.Parameters["@integrate_step"].Value = 991;
                                    integrateCommand.Parameters["@json"].Value = theReturnedJson;
                                    if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
                                    if (theReturnedJson.Length > 0) integrateCommand.ExecuteNonQuery();
                                }
                            }
                            // After a gap flush, the key that caused the gap starts the new range
                            // with a count of 1, or is flushed on its own when it is the last row.
                            // After any other flush, the next row opens a fresh range.
                            if(bFinalJRow)
                            {
                                 bFinalJRow = false;
                                iCount = (iJPos >= iJCount) ? 1000 : 1;
                                bNewRange = false;
                                iStart = iLine;
                                iEnd = iStart;
                            }
                            else
                            {
                                iCount = 0;
                                bNewRange = true;
                                iEnd = 0;
                            }
                            // Copies iEnd into iStart. After a gap flush both already hold the gap
                            // key, and after a plain flush both become 0.
                            iStart = iEnd;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                 // As in GetTransactions1, any exception stops the remaining ranges and is logged
                 // with the last URL and the last failed status instead of being thrown.
                 string strFullErrMessage = "status: " + strErrCode + " " + e.Message;
            {
                    {
                        SqlDataAdapter myCommand = new SqlDataAdapter();
                        System.Data.SqlClient.SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                        cmdSQL.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                        cmdSQL.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                        cmdSQL.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                        cmdSQL.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                        cmdSQL.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                        cmdSQL.Parameters["@entity_id"].Value = iGarvizaEntity;
                        cmdSQL.Parameters["@user_id"].Value = iGarvizaUser;
                        cmdSQL.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(strActionURL);
                        cmdSQL.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strFullErrMessage);
                        cmdSQL.Parameters["@feature"].Value = "D365";

                        myCommand.InsertCommand = cmdSQL;
                        myCommand.InsertCommand.Connection = connection;

                        if (myCommand.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            myCommand.InsertCommand.Connection.Open();
                        }

                        myCommand.InsertCommand.ExecuteNonQuery();
                        myCommand.InsertCommand.Connection.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Stages general journal account entries with no filter, using the number of entries
        /// already staged for the entity as the $skip offset. With 25,000 staged and a $count of
        /// 31,000, the remaining 6,000 fit one page fetched at skip 25,000. Equal counts fetch
        /// nothing. Pages go to the shared command as step 991.
        /// </summary>
        public void GetTransactions2(string companyCode, int iEntity, DataTable dtSegDef, string year,  DateTime startPeriod, DateTime last_run, int iRefresh, bool bClosing, SqlConnection connection)
        {
            string sqlQuery;

            sqlQuery = "select @recordcount=count(*) from p_rpt.gl_D365GJAE_Staging where entity_id = @garviza_entity_id";

            SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection);

            sqlCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            sqlCommand.Parameters.Add("@recordcount", System.Data.SqlDbType.Int,50);
            sqlCommand.Parameters["@recordcount"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.CommandText = sqlQuery;
            sqlCommand.CommandType = System.Data.CommandType.Text;
            sqlCommand.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            sqlCommand.ExecuteNonQuery();

            // The count comes back through an Int output parameter and is unboxed as int.
            int iLastKey = (int)sqlCommand.Parameters["@recordcount"].Value;

            int iCountPeriods = 1;
            if (iRefresh == 0) iCountPeriods = 1;
            string strActionURL="";
            string strErrCode="";
            try
            {
                for (int iRetry = 1; iRetry <= iCountPeriods; iRetry++)
                {
                    long iTotalTransactions = 0;

                    strActionURL = theODataServerName + "/GeneralJournalAccountEntryBiEntities";
                    string strActionStart = strActionURL;

                    // The filter is empty, so $count covers every account entry in the service.
                    string strFilter="";

                    strActionURL = strActionStart + "/$count?" + strFilter;
                    IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
                    string strCount = theRESTResponse.Content;
                    strCount = Regex.Replace(strCount, @"\p{C}+", string.Empty);
                    try
                    {
                        strCount.Trim();
                        iTotalTransactions = long.Parse(strCount);
                    }
                    catch (Exception e)
                    {
                        string strError = e.Message;
                        iTotalTransactions = Convert.ToInt64(strCount);
                    }
                    long iPageCount = 1;

                    if (iTotalTransactions == 0) iPageCount = 0;
                    if (iTotalTransactions == iLastKey) iPageCount = 0;
                    iTotalTransactions = iTotalTransactions - iLastKey;
                    if (iTotalTransactions > iThrottleLimit)
                    {
                        iPageCount = iTotalTransactions / iThrottleLimit;
                        if (iPageCount * iThrottleLimit < iTotalTransactions) iPageCount++;
                    }

                    for (int iGenLdgrCount = 0; iGenLdgrCount < iPageCount; iGenLdgrCount++)
                    {
                        strActionURL = strActionStart + "?$skip=";
                        int iSkip = iGenLdgrCount * iThrottleLimit;
                        // Each page starts after the staged rows: page 0 at iLastKey, page 1 at
                        // iLastKey + 10,000.
                        iSkip = iSkip + iLastKey;
                        strActionURL += iSkip.ToString() + "&$top=" + iThrottleLimit.ToString() + "&" + strFilter;
                        strActionURL += "&$select=SourceKey,PostingType,AccountingCurrencyAmount,IsCredit,GeneralJournalEntry,TransactionCurrencyCode,Text,TransactionCurrencyAmount,Quantity,MainAccount,LedgerDimensionValuesJson";
                        theRESTResponse = ExecuteCommand(strActionURL, connection);
                        if (theRESTResponse.StatusCode != HttpStatusCode.OK)
                        {
                            strErrCode = theRESTResponse.StatusCode.ToString();
                            string errMessage = "status: " + strErrCode;
                            SqlDataAdapter myCommand = new SqlDataAdapter();
                            System.Data.SqlClient.SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                            cmdSQL.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                            cmdSQL.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                            cmdSQL.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                            cmdSQL.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                            cmdSQL.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                            cmdSQL.Parameters["@entity_id"].Value = iGarvizaEntity;
                            cmdSQL.Parameters["@user_id"].Value = iGarvizaUser;
                            cmdSQL.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(strActionURL);
                            cmdSQL.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(errMessage);
                            cmdSQL.Parameters["@feature"].Value = "D365";

                            myCommand.InsertCommand = cmdSQL;
                            myCommand.InsertCommand.Connection = connection;

                            if (myCommand.InsertCommand.Connection.State != ConnectionState.Open)
                            {
                                myCommand.InsertCommand.Connection.Open();
                            }

                            myCommand.InsertCommand.ExecuteNonQuery();
                            myCommand.InsertCommand.Connection.Close();
                        }
                        else
                        {
                            JObject responseJSONGenLdgrObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
                            string theJSON = responseJSONGenLdgrObj["value"].ToString();
                            theReturnedJson = theJSON;
                            JArray lstValues = (JArray)JsonConvert.DeserializeObject(theJSON.ToString());

                            integrateCommand.Parameters["@integrate_step"].Value = 991;
                            integrateCommand.Parameters["@json"].Value = theReturnedJson;
                            if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
                            if (theReturnedJson.Length > 0) integrateCommand.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string strFullError;

                strFullError = "status: " + strErrCode + " " + e.Message;
                {
                    {
                        SqlDataAdapter myCommand = new SqlDataAdapter();
                        System.Data.SqlClient.SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                        cmdSQL.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                        cmdSQL.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                        cmdSQL.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                        cmdSQL.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                        cmdSQL.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);
                        cmdSQL.Parameters["@entity_id"].Value = iGarvizaEntity;
                        cmdSQL.Parameters["@user_id"].Value = iGarvizaUser;
                        cmdSQL.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(strActionURL);
                        cmdSQL.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strFullError);
                        cmdSQL.Parameters["@feature"].Value = "D365";

                        myCommand.InsertCommand = cmdSQL;
                        myCommand.InsertCommand.Connection = connection;

                        if (myCommand.InsertCommand.Connection.State != ConnectionState.Open)
                        {
                            myCommand.InsertCommand.Connection.Open();
                        }

                        myCommand.InsertCommand.ExecuteNonQuery();
                        myCommand.InsertCommand.Connection.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Builds one row per budget entry from the Company('...')/G_LBudgetEntries feed. Each row
        /// holds the entry's own fields plus one string column per segment in dtSegDef. The segment
        /// columns are filled from the matching row of dDimSets, the table that
        /// GetD365DimensionSets returns.
        /// </summary>
        public DataTable GetBudgets(string companyCode, DataTable dtSegDef, DataTable dDimSets, System.Data.SqlClient.SqlConnection connection)
        {
            DataTable dtBudgets = new DataTable();
            DataColumn dcBudget;

            dtBudgets.TableName = "budgets";

            dcBudget = new DataColumn();
            dcBudget.DataType = System.Type.GetType("System.Int32");
            dcBudget.ColumnName = "Entry_No";
            dcBudget.ReadOnly = false;
            dcBudget.Unique = false;
            dtBudgets.Columns.Add(dcBudget);

            dcBudget = new DataColumn();
            dcBudget.DataType = System.Type.GetType("System.String");
            dcBudget.ColumnName = "Budget_Name";
            dcBudget.ReadOnly = false;
            dcBudget.Unique = false;
            dtBudgets.Columns.Add(dcBudget);

            dcBudget = new DataColumn();
            dcBudget.DataType = System.Type.GetType("System.String");
            dcBudget.ColumnName = "G_L_Account_No";
            dcBudget.ReadOnly = false;
            dcBudget.Unique = false;
            dtBudgets.Columns.Add(dcBudget);

            dcBudget = new DataColumn();
            dcBudget.DataType = System.Type.GetType("System.String");
            dcBudget.ColumnName = "Business_Unit_Code";
            dcBudget.ReadOnly = false;
            dcBudget.Unique = false;
            dtBudgets.Columns.Add(dcBudget);

            dcBudget = new DataColumn();
            dcBudget.DataType = System.Type.GetType("System.DateTime");
            dcBudget.ColumnName = "Date";
            dcBudget.ReadOnly = false;
            dcBudget.Unique = false;
            dtBudgets.Columns.Add(dcBudget);

            dcBudget = new DataColumn();
            dcBudget.DataType = System.Type.GetType("System.Decimal");
            dcBudget.ColumnName = "Amount";
            dcBudget.ReadOnly = false;
            dcBudget.Unique = false;
            dtBudgets.Columns.Add(dcBudget);

            // Column names come from the items in dtSegDef, so two segments with the same name
            // would make Columns.Add throw.
            foreach (DataRow dimension in dtSegDef.Rows)
            {
                string strColumn = dimension["item"].ToString();
                dcBudget = new DataColumn();
                dcBudget.DataType = System.Type.GetType("System.String");
                dcBudget.ColumnName = strColumn;
                dcBudget.ReadOnly = false;
                dcBudget.Unique = false;
                dtBudgets.Columns.Add(dcBudget);
            }

            string strActionURL;

            strActionURL = theODataServerName + "Company('"+companyCode+"')/G_LBudgetEntries";

            IRestResponse theRESTResponse = ExecuteCommand(strActionURL, connection);
            JObject responseJSONCompanyObj = (JObject)JsonConvert.DeserializeObject(theRESTResponse.Content.ToString());
            JArray lstValues = (JArray)JsonConvert.DeserializeObject(responseJSONCompanyObj["value"].ToString());

            foreach (JObject budgetEntry in lstValues)
            {
                JsonSerializer theJSONSerializer = new JsonSerializer();
                FOBudgetEntries fOBudgetEntries = JsonConvert.DeserializeObject<FOBudgetEntries>(budgetEntry.ToString());
                DataRow newBudgetRow = dtBudgets.NewRow();

                newBudgetRow["Entry_No"] = fOBudgetEntries.Entry_No;
                newBudgetRow["Budget_Name"] = fOBudgetEntries.Budget_Name;
                newBudgetRow["G_L_Account_No"] = fOBudgetEntries.G_L_Account_No;
                newBudgetRow["Business_Unit_Code"] = fOBudgetEntries.Business_Unit_Code;
                newBudgetRow["Date"] = fOBudgetEntries.Date;
                newBudgetRow["Amount"] = fOBudgetEntries.Amount;

                foreach (DataRow dimension in dtSegDef.Rows)
                {
                    string strDimName = dimension["item"].ToString();
                    newBudgetRow[strDimName] = "";
                }
                // A set id of 0, or one not found in dDimSets, leaves every segment column blank.
                // Rows.Find needs the primary key that GetD365DimensionSets sets.
                if (fOBudgetEntries.Dimension_Set_ID != 0)
                {
                    DataRow dimRow = dDimSets.Rows.Find(fOBudgetEntries.Dimension_Set_ID);
                    if (dimRow != null)
                    {
                        foreach (DataRow dimension in dtSegDef.Rows)
                        {
                            string strColName = dimension["item"].ToString();
                            newBudgetRow[strColName] = dimRow[strColName];
                        }
                    }
                }
                dtBudgets.Rows.Add(newBudgetRow);
            }
            return dtBudgets;

        }
        /// <summary>
        /// Runs one integration for an entity and GL link. Configure must have filled the server
        /// fields first. The result is 0, IntegrationInvalidOptions when the ledger has no chart of
        /// accounts, or a posting result. Most SQL and staging errors in the early steps are thrown
        /// to the caller, while transaction fetch errors are logged.
        /// </summary>
        public int Integrate(DataRow theRow, int iUser, int iEntity, int iLink, string strYear, int iRefresh, SqlConnection connection)
        {
            int iRetVal = 0;

            iGarvizaEntity = iEntity;
            iGarvizaUser = iUser;
            // strYear is a comma-separated list. Each entry must parse as an integer in the
            // per-year loop, and the whole text also goes into @year for the early steps.
            string[] strYears = strYear.Split(',');

            // The options row must hold an integer default_item. It goes into every @company_item
            // and into GLTransactionPost.
            int iDefaultCompanyItem = int.Parse(theRow[IntegrationOptionsCompanyItemField].ToString());

            // One adapter is reused for the book filter, period filter and defaults fills below.
            SqlDataAdapter myCommand = new SqlDataAdapter();


                string sqlQuery;

                sqlQuery = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";


                // This command is reused for most of the lookups and updates below and keeps every
                // parameter added to it. Each later statement references the parameters it needs,
                // and the rest are sent unused.
                SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection);

                sqlCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                sqlCommand.Parameters["@garviza_entity_id"].Value = iEntity;

                sqlCommand.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
                sqlCommand.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;

                sqlCommand.CommandText = sqlQuery;
                sqlCommand.CommandType = System.Data.CommandType.Text;
                sqlCommand.CommandTimeout = 0;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                sqlCommand.ExecuteNonQuery();
                iRetVal = (int)sqlCommand.Parameters["@return_val"].Value;
                if (iRetVal == -1) return IntegrationError;


                // BCBeginDate comes from setting -9983 and bounds the accounting dates of the
                // fetched journals. BCCalendarDate comes from setting -9982 below and bounds the
                // periods read. Each keeps the fixed default when its settings row is missing.
                sqlQuery = "select cast(string_value as datetime) startdate from settings where entity_id=@garviza_entity_id and setting=-9983";
                SqlCommand selectCommand = new SqlCommand(sqlQuery, connection);
                selectCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@garviza_entity_id"].Value = iEntity;

                selectCommand.CommandText = sqlQuery;
                selectCommand.CommandType = System.Data.CommandType.Text;
                selectCommand.CommandTimeout = 0;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                DateTime BCBeginDate = new DateTime(2000, 1, 1);
                SqlDataReader myReader = selectCommand.ExecuteReader();

                while (myReader.Read())
                {
                    BCBeginDate = (DateTime)myReader[0];
                }
                myReader.Close();

                sqlQuery = "select cast(string_value as datetime) startdate from settings where entity_id=@garviza_entity_id and setting=-9982";
                selectCommand = new SqlCommand(sqlQuery, connection);
                selectCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@garviza_entity_id"].Value = iEntity;

                selectCommand.CommandText = sqlQuery;
                selectCommand.CommandType = System.Data.CommandType.Text;
                selectCommand.CommandTimeout = 0;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                DateTime BCCalendarDate = new DateTime(2000, 1, 1);
                myReader = selectCommand.ExecuteReader();

                while (myReader.Read())
                {
                    BCCalendarDate = (DateTime)myReader[0];
                }
                myReader.Close();

                sqlQuery = "select @gl_company_code=l.company_code";

                sqlQuery += ",@integration_code=proc_integration_tag";
                // The last-run time starts from gl_last_run, else last_run, else one day before
                // now. It is moved to UTC by the whole-hour gap between server time and UTC, then
                // set back two minutes. On a server five hours behind UTC, that adds five hours
                // and subtracts two minutes.
                sqlQuery += ",@last_run_date = dateadd(minute,-1,dateadd(minute,-1,dateadd(hour,datediff(hour,getdate(),getutcdate()),isnull(gl_last_run,isnull(last_run,DATEADD(DAY,-1,GetDate()))))))";
                sqlQuery += " from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
                sqlCommand.CommandText = sqlQuery;

                sqlCommand.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
                sqlCommand.Parameters["@link_seq"].Value = iLink;

                sqlCommand.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
                sqlCommand.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;

                sqlCommand.Parameters.Add("@integration_code", System.Data.SqlDbType.NVarChar, 10);
                sqlCommand.Parameters["@integration_code"].Direction = System.Data.ParameterDirection.Output;

                sqlCommand.Parameters.Add("@last_run_date", System.Data.SqlDbType.DateTime);
                sqlCommand.Parameters["@last_run_date"].Direction = System.Data.ParameterDirection.Output;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                sqlCommand.ExecuteNonQuery();
                // The company code and integration tag come from the GL link. The tag is sent as
                // @integration_code on the shared command and as @integration_id to both posting
                // procedures.
                string strCompanyCode = sqlCommand.Parameters["@gl_company_code"].Value.ToString();
                string theIntCode = sqlCommand.Parameters["@integration_code"].Value.ToString();
                DateTime last_run = (DateTime)sqlCommand.Parameters["@last_run_date"].Value;
                last_run.AddMinutes(-1);

                // The ledger defaults are needed before any staging. Without a chart of accounts,
                // the run stops with IntegrationInvalidOptions before last_run is updated.
                if (!bDefaultsLoaded) GetDefaultSetting(strCompanyCode, connection);
                if (string.IsNullOrEmpty(theChartOfAccounts))
                {
                    return IntegrationInvalidOptions;
                }

                sqlCommand.CommandText = sqlQuery = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9995";
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                sqlCommand.ExecuteNonQuery();
                // An empty result is read as "0". Only "0", and only on link 0, lets the segment
                // relabelling below run.
                string strRatioFlag = sqlCommand.Parameters["@return_val"].Value.ToString();
                if (strRatioFlag.Length == 0) strRatioFlag = "0";

                // @last_run_date was read before this update, so it still holds the previous run.
                // This update stamps the start of the current run.
                sqlQuery = "update entity_gl_link set last_run = GETDATE()";
                sqlQuery += " where entity_id = @garviza_entity_id and sequence = @link_seq";
                sqlCommand.CommandText = sqlQuery;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                sqlCommand.ExecuteNonQuery();
            // For an incremental run, gl_last_run takes the time just stamped, so the next
            // incremental window starts here. For any other iRefresh the text is unchanged, and
            // the last_run update runs a second time.
            if (iRefresh == 0)
            {
                sqlQuery = "update entity_gl_link set gl_last_run = last_run";
                sqlQuery += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            }
            sqlCommand.CommandText = sqlQuery;
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            sqlCommand.ExecuteNonQuery();


            sqlCommand.CommandText = sqlQuery = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9990";
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            sqlCommand.ExecuteNonQuery();
            // The -9990 flag sets @seglabels: "0" sends 0, and any other value sends 1.
            string strExpandFlag = sqlCommand.Parameters["@return_val"].Value.ToString();
            if (strExpandFlag.Length == 0) strExpandFlag = "0";


            // Zero segment01 rows for this entity marks a first run. A first run clears the
            // account types and stages placeholder segment values below.
            sqlCommand.CommandText = sqlQuery = "select @return_val= count(*) from segment01 where entity_id = @garviza_entity_id";
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            sqlCommand.ExecuteNonQuery();
            string strIsFirstRun = sqlCommand.Parameters["@return_val"].Value.ToString();
            if (strIsFirstRun.Length == 0) strIsFirstRun = "0";
            int iIsFirstRun = int.Parse(strIsFirstRun);

            sqlQuery = "p_rpt.gl_integration_D365FO";
            // Replaces any command made by GetSegmentDef(int, int, ...) with one that carries this
            // run's integration tag, refresh flag, years and company item. Every helper called
            // from here on posts through it.
            integrateCommand = new System.Data.SqlClient.SqlCommand(sqlQuery, connection);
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
            integrateCommand.Parameters["@integration_code"].Value = theIntCode;

            integrateCommand.Parameters.Add("@refresh", System.Data.SqlDbType.SmallInt);
            integrateCommand.Parameters["@refresh"].Value = iRefresh;

            integrateCommand.Parameters.Add("@json", System.Data.SqlDbType.NVarChar, -1);
            integrateCommand.Parameters["@json"].Value = "";

            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepPrepare;

            if (strExpandFlag.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = (0);
            else
                integrateCommand.Parameters["@seglabels"].Value = (1);

            integrateCommand.Parameters["@user_id"].Value = iUser;

            integrateCommand.Parameters["@nat_seg"].Value = 1;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iDefaultCompanyItem;

            integrateCommand.Parameters["@link"].Value = iLink;
            if (connection.State == System.Data.ConnectionState.Closed) connection.Open();

                // The Prepare step must run before GetSegmentDef stages any segment values through
                // this command.
                integrateCommand.ExecuteNonQuery();
                if (iIsFirstRun == 0)
                {
                    // Only account types with a type_id of 0 or more are deleted. Negative ones
                    // stay.
                    sqlCommand.CommandText = sqlQuery = "delete account_types where entity_id = @garviza_entity_id and type_id>= 0";
                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();
                    sqlCommand.ExecuteNonQuery();
                }
                // update the segments metadata - this must be the first thing done to settup for batch load
                DataTable dtSegDef = GetSegmentDef(strCompanyCode, connection);

                sqlCommand.CommandText = sqlQuery = "select @return_val= COUNT(*) from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                sqlCommand.ExecuteNonQuery();



                // Book filter rows have setting type 0. A single "*" makes the filter "*".
                // Otherwise the values are joined with commas, so "A" and "B" give "A,B".
                sqlCommand.CommandText = sqlQuery =  "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";
                myCommand.SelectCommand = sqlCommand;

                DataSet topdataset = new DataSet();
                myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                try
                {
                    myCommand.Fill(topdataset, IntegrationOptionsFilterBookField);
                }
                catch (SqlException e)
                {
                    string strErr = e.Message;
                }
                catch (System.ArgumentException eArg)
                {
                    string eMsg = eArg.Message;
                }
                catch (Exception e)
                {
                    string strGenErr = e.Message;
                }
                finally { }

                DataTable dtBooks = topdataset.Tables[IntegrationOptionsFilterBookField];
                string strBookFilter = "";

                foreach (DataRow dataRow in dtBooks.Rows)
                {
                    string strBook = dataRow["string_value"].ToString();
                    if (strBook.CompareTo("*") == 0)
                    {
                        strBookFilter = "*"; break;
                    }
                    else
                    {
                        if (strBookFilter.Length > 0) strBookFilter += ",";
                        strBookFilter += strBook;
                    }

                }


                // Period filter rows have setting type 2 and are joined the same way. A "*" stops
                // the join and keeps only the values read before it.
                sqlCommand.CommandText = sqlQuery = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 2 and gl_link_id = @link_seq";
                myCommand.SelectCommand = sqlCommand;

                DataSet topperiods = new DataSet();
                myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                try
                {
                    myCommand.Fill(topperiods, "periods_filter");
                }
                catch (SqlException e)
                {
                    string strErr = e.Message;
                }
                catch (System.ArgumentException eArg)
                {
                    string eMsg = eArg.Message;
                }
                catch (Exception e)
                {
                    string strGenErr = e.Message;
                }
                finally { }



                DataTable dtPeriodsFilter = topperiods.Tables["periods_filter"];
                string strPeriodsFilter = "";


                foreach (DataRow dataRow in dtPeriodsFilter.Rows)
                {
                    string strPeriod = dataRow["string_value"].ToString();
                    if (strPeriod.CompareTo("*") == 0) break;
                    if (strPeriodsFilter.Length > 0) strPeriodsFilter += ",";
                    strPeriodsFilter += strPeriod;

                }
                // Only link 0 with the -9995 flag at "0" rewrites the segment labels. Every
                // segment except 0 is reset, then segments 1 onward take the names and lengths
                // from dtSegDef in order, and segment 1 is marked as the natural account.
                if (iLink == 0 && strRatioFlag.CompareTo("0") == 0)
                { 
                    sqlCommand.CommandText = sqlQuery = "update segments set active = 0,natural_account = 0,variable_length = 0,acct_drill_label = 0 where entity_id = @garviza_entity_id and segment_id<>0";
                    if (connection.State == System.Data.ConnectionState.Closed)
                            connection.Open();
                        sqlCommand.ExecuteNonQuery();

                        sqlQuery = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity and segment_id=@seg";
                        SqlCommand updCom = new SqlCommand(sqlQuery, connection);
                        updCom.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                        updCom.Parameters.Add("@seg", System.Data.SqlDbType.Int);
                        updCom.Parameters.Add("@name", System.Data.SqlDbType.NVarChar,24);
                        updCom.Parameters.Add("@len", System.Data.SqlDbType.Int);
                        int iSegmentCounter = 1;
                        foreach (DataRow dataRow in dtSegDef.Rows)
                        {
                            if (iSegmentCounter == 1)
                            {
                                sqlQuery = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1,natural_account=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                            }
                            else
                            {
                                sqlQuery = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                            }
                            updCom.CommandText = sqlQuery;
                            updCom.Parameters["@garviza_entity_id"].Value = iEntity;
                            updCom.Parameters["@seg"].Value = iSegmentCounter;
                            updCom.Parameters["@name"].Value = dataRow["item"].ToString();
                            updCom.Parameters["@len"].Value = (int)dataRow["info"];
                            if (connection.State == System.Data.ConnectionState.Closed)
                                connection.Open();
                            updCom.ExecuteNonQuery(); iSegmentCounter++;
                        }
                        // The -9995 settings row is then replaced. The flag query above reads that
                        // row on later runs.
                        sqlQuery = "delete settings where entity_id = @garviza_entity_id and setting = -9995";
                        updCom.CommandText = sqlQuery;

                        if (connection.State == System.Data.ConnectionState.Closed)
                            connection.Open();
                        updCom.ExecuteNonQuery();

                        sqlQuery = "insert into settings values(@garviza_entity_id,-9995,1,1,'')";
                        updCom.CommandText = sqlQuery;

                        if (connection.State == System.Data.ConnectionState.Closed)
                            connection.Open();
                        updCom.ExecuteNonQuery();
                }
                // On a first run, segments 2 onward get a placeholder code of underscores as long
                // as the segment, labelled "{none}". A length of 4 gives "____", and a length of 0
                // gives an empty code. Segment 1, the main account, gets no placeholder.
                if (iIsFirstRun == 0)
                {
                        int iSegmentCounter = 1;
                        sqlQuery = "insert into p_rpt.gl_segment_staging values(@garviza_entity_id,@seg,@number,substring(@label,1,80),substring(@label,1,24),-1,@item_type,1,@user)";
                       SqlCommand insCommand = new SqlCommand(sqlQuery, connection);
                        insCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                        insCommand.Parameters.Add("@seg", System.Data.SqlDbType.Int);
                        insCommand.Parameters.Add("@user", System.Data.SqlDbType.Int);
                        insCommand.Parameters.Add("@number", System.Data.SqlDbType.NVarChar,24);
                        insCommand.Parameters.Add("@label", System.Data.SqlDbType.NVarChar,80);
                        insCommand.Parameters.Add("@item_type", System.Data.SqlDbType.NVarChar,24);
                        foreach (DataRow dataRow in dtSegDef.Rows)
                        {
                            if (iSegmentCounter == 1)
                            {
                            iSegmentCounter++;
                                continue;
                            }
                                string strBlank = "";
                            int iLength =(int) dataRow["info"];
                            if (iLength > 0)
                            {
                                for (int iLen = 0; iLen < iLength; iLen++)
                                {
                                    strBlank += "_";
                                }
                            }
                            insCommand.CommandText = sqlQuery;
                            insCommand.Parameters["@garviza_entity_id"].Value = iEntity;
                            insCommand.Parameters["@number"].Value = strBlank;
                            insCommand.Parameters["@label"].Value = "{none}";
                            insCommand.Parameters["@item_type"].Value = "";
                            insCommand.Parameters["@seg"].Value = iSegmentCounter;
                            insCommand.Parameters["@user"].Value = iUser;
                            if (connection.State == System.Data.ConnectionState.Closed)
                                    connection.Open();
                                insCommand.ExecuteNonQuery(); 

                            iSegmentCounter++;
                        }
                }

            sqlQuery = "p_rpt.gl_integration_D365BC";
            integrateCommand.Parameters["@garviza_entity_id"].Value = iEntity;
            // The Segments step runs after all main accounts, dimension values and placeholders
            // are staged.
            integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepSegments;

            if (strExpandFlag.CompareTo("0") == 0)
                integrateCommand.Parameters["@seglabels"].Value = (0);
            else
                integrateCommand.Parameters["@seglabels"].Value = (1);

            integrateCommand.Parameters["@user_id"].Value = iUser;

            integrateCommand.Parameters["@nat_seg"].Value = 1;
            integrateCommand.Parameters["@year"].Value = strYear;
            integrateCommand.Parameters["@company_item"].Value = iDefaultCompanyItem;

            integrateCommand.Parameters["@link"].Value = iLink;
            if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
                integrateCommand.ExecuteNonQuery();


            // load books
                DataTable dtBudgets = GetBooks(strCompanyCode, connection);
            sqlQuery = "insert into p_rpt.gl_books_staging values(@garviza_entity_id,@name,substring(@description,1,80),@user)";
                SqlCommand insBookCom = new SqlCommand(sqlQuery, connection);
                insBookCom.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                insBookCom.Parameters.Add("@user", System.Data.SqlDbType.Int);
                insBookCom.Parameters.Add("@name", System.Data.SqlDbType.NVarChar,24);
                insBookCom.Parameters.Add("@description", System.Data.SqlDbType.NVarChar,80);
                // Every book row is staged, ACTUAL first, before the Books step runs.
                foreach (DataRow dataRow in dtBudgets.Rows)
                {
                    sqlQuery = "insert into p_rpt.gl_books_staging values(@garviza_entity_id,@name,substring(@description,1,80),@user)";
                insBookCom.CommandText = sqlQuery;
                    insBookCom.Parameters["@garviza_entity_id"].Value = iEntity;
                    insBookCom.Parameters["@name"].Value = dataRow["item"].ToString();
                insBookCom.Parameters["@description"].Value = dataRow["info"].ToString();
                insBookCom.Parameters["@user"].Value = iUser;
                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();
                insBookCom.ExecuteNonQuery(); 

                }
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepBooks;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();

            // load periods
            GetD365Calendar2(strCompanyCode, BCCalendarDate, connection);
            // GetD365Calendar2 sends the raw periods as step 921 first. GetD365Calendar then
            // returns the filtered rows that are staged here one by one.
            DataTable dtPeriods = GetD365Calendar(strCompanyCode, BCCalendarDate, connection);

            sqlQuery = "insert into p_rpt.gl_calendar_staging values(@garviza_entity_id,@year,@period,@start,@end,@name,@user)";
            SqlCommand insCalCom = new SqlCommand(sqlQuery, connection);
            insCalCom.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            insCalCom.Parameters.Add("@user", System.Data.SqlDbType.Int);
            insCalCom.Parameters.Add("@name", System.Data.SqlDbType.NVarChar, 80);
            insCalCom.Parameters.Add("@year", System.Data.SqlDbType.Int);
            insCalCom.Parameters.Add("@period", System.Data.SqlDbType.Int);
            insCalCom.Parameters.Add("@start", System.Data.SqlDbType.DateTime);
            insCalCom.Parameters.Add("@end", System.Data.SqlDbType.DateTime);

            // Each Opening period resets the counter to 0 and every insert adds 1. An Opening
            // period is therefore period 0 and the periods after it are 1, 2, 3 and so on. Periods
            // before the first Opening row count from 1.
            int iPeriodCounter = 1;
            bool bOpeningPeriod = false;
            int iPerYear = 0;

            foreach (DataRow dataRow in dtPeriods.Rows)
            {
                sqlQuery = "insert into p_rpt.gl_calendar_staging values(@garviza_entity_id,@year,@period,@start,@end,@name,@user)";
                insCalCom.CommandText = sqlQuery;

                    if (dataRow["Type"].ToString().CompareTo("Opening") == 0)
                        bOpeningPeriod = true;
                    else
                        bOpeningPeriod = false;

                    DateTime dtStartDate = (DateTime)dataRow["StartDate"];

                    if (bOpeningPeriod) iPeriodCounter = 0;

                    iPerYear = int.Parse(dataRow["FiscalYear"].ToString());
                    DateTime dtEndDate = (DateTime)dataRow["EndDate"];

                insCalCom.Parameters["@user"].Value = iUser;

                insCalCom.Parameters["@garviza_entity_id"].Value = iEntity;
                insCalCom.Parameters["@name"].Value = dataRow["PeriodName"].ToString();

                insCalCom.Parameters["@year"].Value = iPerYear;

                insCalCom.Parameters["@period"].Value = iPeriodCounter;
                insCalCom.Parameters["@start"].Value = dtStartDate;
                insCalCom.Parameters["@end"].Value = dtEndDate;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                insCalCom.ExecuteNonQuery(); iPeriodCounter++;
            }

                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCalendar;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();
            // load currencies
            DataTable dtCurr = GetD365Currencies(strCompanyCode, connection);

            sqlQuery = "insert into p_rpt.gl_currency_staging values(@garviza_entity_id,@code,@label,@symbol,@currency_unit,@defcur,@user)";

            SqlCommand insCom = new SqlCommand(sqlQuery, connection);
            insCom.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            insCom.Parameters.Add("@user", System.Data.SqlDbType.Int);
            insCom.Parameters.Add("@code", System.Data.SqlDbType.NVarChar, 10);
            insCom.Parameters.Add("@label", System.Data.SqlDbType.NVarChar, 80);
            insCom.Parameters.Add("@symbol", System.Data.SqlDbType.NVarChar, 2);
            insCom.Parameters.Add("@currency_unit", System.Data.SqlDbType.Int);
            insCom.Parameters.Add("@defcur", System.Data.SqlDbType.SmallInt);

            // The reporting currency is staged first, with @defcur 1 and 2 decimals. "USD" is used
            // when the ledger gave none.
            int iDecPlaces = 2;

            // add Reporting currency as the default row
            insCom.CommandText = sqlQuery = "insert into p_rpt.gl_currency_staging values(@garviza_entity_id,@code,@label,@symbol,@currency_unit,@defcur,@user)";

            if(theReportingCurrency=="")
                theReportingCurrency = "USD";
            insCom.Parameters["@user"].Value = iUser;
            insCom.Parameters["@garviza_entity_id"].Value = iEntity;
            insCom.Parameters["@code"].Value = theReportingCurrency;
            insCom.Parameters["@label"].Value = theReportingCurrency;
            insCom.Parameters["@symbol"].Value = "";
            insCom.Parameters["@currency_unit"].Value = iDecPlaces;
            insCom.Parameters["@defcur"].Value = 1;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();
            insCom.ExecuteNonQuery();

                // Every currency from the service follows with @defcur 0. The decimal count is the
                // text before the first ':' of the stored value, and an empty value gives 0.
                foreach (DataRow dataRow in dtCurr.Rows)
                {
                    sqlQuery = "insert into p_rpt.gl_currency_staging values(@garviza_entity_id,@code,@label,@symbol,@currency_unit,@defcur,@user)";
                insCom.CommandText = sqlQuery;

                insCom.Parameters["@user"].Value = iUser;
                insCom.Parameters["@garviza_entity_id"].Value = iEntity;
                insCom.Parameters["@code"].Value = dataRow["code"].ToString();
                insCom.Parameters["@label"].Value = dataRow["displayName"].ToString();
                insCom.Parameters["@symbol"].Value = dataRow["symbol"].ToString();

                string strDec = dataRow["amountDecimalPlaces"].ToString();
                if (strDec.Length == 0)
                    iDecPlaces = 0;
                else
                    iDecPlaces = int.Parse(strDec.Split(':')[0].ToString());
                insCom.Parameters["@currency_unit"].Value = iDecPlaces;
                insCom.Parameters["@defcur"].Value = 0;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                insCom.ExecuteNonQuery();
                }
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepCurrency;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();

                // TransactionDetailFields runs right after Currency and before any journal data is
                // fetched.
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionDetailFields;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();


            sqlQuery = "select isnull(default_item,-1) item,nullif(default_code, '') code from segments where entity_id = @garviza_entity_id";
            SqlCommand defSegCom = new SqlCommand(sqlQuery,connection);
            defSegCom.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            defSegCom.Parameters["@garviza_entity_id"].Value = iEntity;

            myCommand.SelectCommand = defSegCom;
            DataSet defdataset = new DataSet();
            myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                myCommand.Fill(defdataset, "seg_defaults");


                myCommand.SelectCommand.CommandText = "select book_code_id item,label code from book_codes where entity_id=@garviza_entity_id";
                myCommand.Fill(defdataset, "books");
            }
            catch (SqlException e)
            {
                string strErr = e.Message;
            }
            catch (System.ArgumentException eArg)
            {
                string eMsg = eArg.Message;
            }
            catch (Exception e)
            {
                string strGenErr = e.Message;
            }
            finally { }

            int iPostFailure = 0;
            // For each requested year, the start date is the StartDate of the Opening period whose
            // FiscalYear equals that year. If no such period was read, it stays at the current
            // time.
            foreach(string strCalendaryYear in strYears)
            { 
                DateTime dtStartPeriod = new DateTime();
                dtStartPeriod = DateTime.Now; // initialise

                foreach (DataRow dataRow in dtPeriods.Rows)
                {
                    if (dataRow["Type"].ToString().CompareTo("Opening") == 0)
                        bOpeningPeriod = true;
                    else
                        bOpeningPeriod = false;

                    DateTime dtStartDate = (DateTime)dataRow["StartDate"];
                    if (bOpeningPeriod)
                    {
                        iPerYear = int.Parse(dataRow["FiscalYear"].ToString());
                        // int.Parse accepts spaces around an entry, so "a, b" style lists work. An
                        // entry that is not a whole number throws out of Integrate.
                        if (iPerYear == int.Parse(strCalendaryYear))
                        {
                            dtStartPeriod = dtStartDate;
                            break;
                        }
                    }
                }

                // Headers are staged before account entries, because GetTransactions3 selects
                // staged headers that still lack entries. The TransactionData step runs with
                // whatever @year already holds: the full list in the first year and the previous
                // year after that. Only the Data step gets this year.
                GetTransactions1(strCompanyCode, dtSegDef, strCalendaryYear, dtStartPeriod, last_run, iRefresh, false, BCBeginDate, connection);
                GetTransactions3(strCompanyCode, iEntity, dtSegDef, strCalendaryYear, dtStartPeriod, last_run, iRefresh, false, BCBeginDate, connection);
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepTransactionData;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();

                integrateCommand.Parameters["@year"].Value = strCalendaryYear;
                integrateCommand.Parameters["@integrate_step"].Value = IntegrateStepData;
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                integrateCommand.ExecuteNonQuery();

                // RawPost results: 0 and -2 count as success. -1, any other value and any
                // exception become IntegrationPostFailed. The batch is named "int_" plus today's
                // short date in the current culture.
                SqlCommand bpCommand = new SqlCommand("p_base.RawPost", connection);
                try
                {
                    bpCommand.CommandText = "p_base.RawPost";
                    bpCommand.CommandType = CommandType.StoredProcedure;
                    bpCommand.CommandTimeout = 0;

                    bpCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    bpCommand.Parameters.Add("@user_id", SqlDbType.Int);
                    bpCommand.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                    bpCommand.Parameters.Add("@batch_name", SqlDbType.NVarChar, 24);
                    bpCommand.Parameters.Add("@clear_posted", SqlDbType.SmallInt);
                    bpCommand.Parameters.Add("@reverse_sign", SqlDbType.SmallInt);
                    bpCommand.Parameters.Add("@return_val", System.Data.SqlDbType.Int);

                    bpCommand.Parameters["@return_val"].Value = 0;
                    bpCommand.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;

                    bpCommand.Parameters["@entity_id"].Value = iEntity;
                    bpCommand.Parameters["@user_id"].Value = iUser;
                    bpCommand.Parameters["@integration_id"].Value = theIntCode;
                    bpCommand.Parameters["@batch_name"].Value = "int_" + DateTime.Now.ToShortDateString();
                    bpCommand.Parameters["@clear_posted"].Value = 1;
                    bpCommand.Parameters["@reverse_sign"].Value = 0;

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    bpCommand.ExecuteNonQuery();
                    iRetVal = (int)bpCommand.Parameters["@return_val"].Value;
                    if (iRetVal == 0)
                        iRetVal = 0;
                    else if (iRetVal == -1)
                        iRetVal = IntegrationPostFailed;
                    else if (iRetVal == -2)
                        iRetVal = 0;
                    else
                        iRetVal = IntegrationPostFailed;

                    bpCommand.Connection.Close();
                }
                catch (SqlException e) { string strErr = e.Message; iRetVal = IntegrationPostFailed; }
                catch (ArgumentException e) { string strErr = e.Message; iRetVal = IntegrationPostFailed; }
                catch (Exception e) { string strErr = e.Message; iRetVal = IntegrationPostFailed; }
                finally
                {
                    // The finally block closes the shared connection after each post.
                    // GLTransactionPost below reopens it.
                    connection.Close();
                }
                // A failed RawPost is kept in iPostFailure, because the next post overwrites
                // iRetVal.
                if (iRetVal != 0) iPostFailure = iRetVal;


                // If GLTransactionPost throws before its result is read, the error is dropped and
                // iRetVal keeps this year's RawPost result.
                SqlCommand postCommand = new SqlCommand("p_base.GLTransactionPost", connection);
                try
                {
                    postCommand.CommandText = "p_base.GLTransactionPost";
                    postCommand.CommandType = CommandType.StoredProcedure;
                    postCommand.CommandTimeout = 0;

                    postCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                    postCommand.Parameters.Add("@user_id", SqlDbType.Int);
                    postCommand.Parameters.Add("@integration_id", SqlDbType.NVarChar, 10);
                    postCommand.Parameters.Add("@company_item", SqlDbType.Int);
                    postCommand.Parameters["@company_item"].Value = iDefaultCompanyItem;
                    postCommand.Parameters.Add("@refresh", SqlDbType.Int);
                    postCommand.Parameters["@refresh"].Value = iRefresh;
                    postCommand.Parameters.Add("@return_val", System.Data.SqlDbType.Int);

                    postCommand.Parameters["@return_val"].Value = 0;
                    postCommand.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;

                    postCommand.Parameters["@entity_id"].Value = iEntity;
                    postCommand.Parameters["@user_id"].Value = iUser;
                    postCommand.Parameters["@integration_id"].Value = theIntCode;

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    postCommand.ExecuteNonQuery();
                    iRetVal = (int)postCommand.Parameters["@return_val"].Value;
                    // GLTransactionPost results: -1 maps to IntegrationPostFailed and -2 to
                    // success. Any other value is returned unchanged. A failed RawPost still
                    // fails the run.
                    if (iRetVal == 0)
                        iRetVal = 0;
                    if (iRetVal == -1)
                        iRetVal = IntegrationPostFailed;
                    if (iRetVal == -2)
                        iRetVal = 0;

                    postCommand.Connection.Close();
                }
                catch (SqlException e) { string strErr = e.Message; }
                catch (ArgumentException e) { string strErr = e.Message; }
                catch (Exception e) { string strErr = e.Message; }
                finally
                {
                    connection.Close();
                }
                if (iRetVal != 0) iPostFailure = iRetVal;
            }

            // The last failed post result from any year, otherwise the last year's final post.
            if (iPostFailure != 0) iRetVal = iPostFailure;
            return iRetVal;
        }
        /// <summary>
        /// Loads the OData server, token endpoint and client credentials of a GL link into fields
        /// and records the entity. It returns false only on the entity check. Every OData call of
        /// this class depends on these fields, so it must run before any of them.
        /// </summary>
        public bool Configure(int iEntity, int iLink, int iLookupType, System.Data.SqlClient.SqlConnection  connection)
        {
            string sqlQuery;

            sqlQuery = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";


            SqlCommand sqlCommand = new SqlCommand(sqlQuery, connection);

            sqlCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@garviza_entity_id"].Value = iEntity;

            sqlCommand.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.CommandText = sqlQuery;
            sqlCommand.CommandType = System.Data.CommandType.Text;
            sqlCommand.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            sqlCommand.ExecuteNonQuery();




            if ((int)sqlCommand.Parameters["@return_val"].Value == -1) return false;
            iGarvizaEntity = iEntity;
            // Lookup type 2 reads the GL link row by its own id, with iLink used as gl_link_id.
            // Any other type goes through the entity and its link sequence and requires the entity
            // to be GL-linked.
            if (iLookupType!=2)
                sqlCommand.CommandText = sqlQuery = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            else
                sqlCommand.CommandText = sqlQuery = "select @gl_odata_server=g.gl_db_server,@gl_api_server=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_api_client_id=gl_client_id,@gl_api_client_secret=gl_client_secret from gl_link g where g.integration_installed = 1 and g.gl_link_id= @link_seq";

            sqlCommand.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            sqlCommand.Parameters["@link_seq"].Value = iLink;

            sqlCommand.Parameters.Add("@gl_odata_server", System.Data.SqlDbType.NVarChar,250);
            sqlCommand.Parameters["@gl_odata_server"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.Parameters.Add("@gl_api_server", System.Data.SqlDbType.NVarChar, 250);
            sqlCommand.Parameters["@gl_api_server"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.Parameters.Add("@gl_uid", System.Data.SqlDbType.NVarChar, -1);
            sqlCommand.Parameters["@gl_uid"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.Parameters.Add("@gl_key", System.Data.SqlDbType.NVarChar, -1);
            sqlCommand.Parameters["@gl_key"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.Parameters.Add("@gl_api_client_id", System.Data.SqlDbType.NVarChar, -1);
            sqlCommand.Parameters["@gl_api_client_id"].Direction = System.Data.ParameterDirection.Output;

            sqlCommand.Parameters.Add("@gl_api_client_secret", System.Data.SqlDbType.NVarChar, -1);
            sqlCommand.Parameters["@gl_api_client_secret"].Direction = System.Data.ParameterDirection.Output;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            sqlCommand.ExecuteNonQuery();

            // extract server details
            string strClientID = sqlCommand.Parameters["@gl_api_client_id"].Value.ToString();
            string strClientSecret = sqlCommand.Parameters["@gl_api_client_secret"].Value.ToString();
            string strOdataServer = sqlCommand.Parameters["@gl_odata_server"].Value.ToString();
            // A trailing backslash is dropped and a trailing slash is added if missing, so "host\"
            // and "host" both become "host/". The same rule applies to the token endpoint below.
            if (strOdataServer.Substring(strOdataServer.Length - 1, 1).CompareTo(@"\") == 0) strOdataServer = strOdataServer.Substring(0, strOdataServer.Length - 1);
            if (strOdataServer.Substring(strOdataServer.Length - 1, 1).CompareTo("/") != 0) strOdataServer = strOdataServer + ("/");
            string strAPIServer = sqlCommand.Parameters["@gl_api_server"].Value.ToString();
            if (strAPIServer.Substring(strAPIServer.Length - 1, 1).CompareTo(@"\") == 0) strAPIServer = strAPIServer.Substring(0, strAPIServer.Length - 1);
            if (strAPIServer.Substring(strAPIServer.Length - 1, 1).CompareTo("/") != 0) strAPIServer = strAPIServer + ("/");
            string strAuthUser = sqlCommand.Parameters["@gl_uid"].Value.ToString();
            string strAuthKey = sqlCommand.Parameters["@gl_key"].Value.ToString();
            StringBuilder uid = new StringBuilder("", 5000);

            // UnMask fills each builder, of capacity 5000, from the stored user, key and client
            // secret. The client ID is used as stored.
            NativeMethods.UnMask(strAuthUser, uid, 5000);
            StringBuilder uky = new StringBuilder("", 5000);
            NativeMethods.UnMask(strAuthKey, uky, 5000);
            StringBuilder csec = new StringBuilder("", 5000);
            NativeMethods.UnMask(strClientSecret, csec, 5000);

            theClientID = strClientID;
            theClientSecret = csec.ToString();
            theODataServerName = strOdataServer;
            theAPIServerName = strAPIServer;
            theUserName = uid.ToString();
            theAccessKey = uky.ToString();
            // theBaseURL keeps the root with its trailing slash for the token resource. The OData
            // prefix adds "data", so "/Companies" yields the root plus "data/Companies".
            theBaseURL = theODataServerName;
            theODataServerName = theODataServerName + "data";

            return true;
        }
        /// <summary>
        /// Returns whatever GetRequestAuthClient builds. ExecuteCommand calls it for each request
        /// and for each 429 retry.
        /// </summary>
        private RestRequest GetRequestAuthBasic()
        {
            return GetRequestAuthClient();
        }
        /// <summary>
        /// Posts a client-credentials form to theAPIServerName, with theBaseURL as the resource and
        /// the client secret URL-escaped. It reads access_token from the JSON reply and returns a
        /// new GET request that carries the token as a bearer header. A token is fetched on every
        /// call, so each OData request costs two HTTP round trips.
        /// </summary>
        private RestRequest GetRequestAuthClient()
        {

            // Sets the process-wide protocol list to TLS 1.0, 1.1 and 1.2 before the token call.
            // This affects every later ServicePointManager connection in the process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            var client = new RestClient(theAPIServerName);

            var request = new RestRequest(Method.POST);
            request.AddHeader("cache-control", "no-cache");
            request.AddHeader("content-type", "application/x-www-form-urlencoded");

            request.AddParameter("application/x-www-form-urlencoded", "grant_type=client_credentials&resource=" + theBaseURL + "&client_id=" + theClientID + "&client_secret=" + Uri.EscapeDataString(theClientSecret), ParameterType.RequestBody);

            IRestResponse response = client.Execute(request);
            HttpStatusCode returnCode = response.StatusCode;
            // JObject.Parse throws if the reply is not JSON, and that exception passes up through
            // ExecuteCommand to its caller.
            dynamic responseJSONObj = JObject.Parse(response.Content);
            string access_token = responseJSONObj.access_token;
            var request2 = new RestRequest(Method.GET);
            request2.AddHeader("authorization", "Bearer " + access_token);

            return request2;
        }
    }
}
