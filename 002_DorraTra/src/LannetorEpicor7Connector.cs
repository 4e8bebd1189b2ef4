/*
 * Pulls general-ledger metadata, balances and transactions from a remote accounting API and passes
 * them, one step at a time, to a SQL Server stored procedure in the local reporting database.
 * Configure must run first: it reads the API address, control database name, credentials and
 * company code from the local link tables into instance fields, then asks the API for the company
 * database name. Each query method sends SQL text through GetWebResponse and reshapes the reply
 * with PrepareResult; most return a DataTable or the JSON row array. Integrate drives a run,
 * calling these methods in a fixed order and sending each JSON block to the procedure with a step
 * number; GetBooks, GetAccountTypes and GetCalendar also leave their JSON in a shared field that
 * Integrate reads right after the call.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.ComponentModel;
using System.Timers;
using System.Diagnostics;
using System.Globalization;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
 
namespace DorraTra
{
    /// <summary>
    /// An instance keeps one link's settings in its fields, and calling Configure again replaces
    /// them for every later call. Integrate also depends on the calendar rows it renumbers itself,
    /// so the balance, book and transaction methods give their intended results only when called
    /// through Integrate or after the same renumbering.
    /// </summary>
    public class  LannetorEpicor7Connector
    {

        #region "Prosp columns"
        /// <summary>
        /// Column names for the integration options row. In this class Integrate reads only the
        /// default item column from the row it is given; the book filter name is used as a DataSet
        /// table name.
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
        /// Result codes. Integrate returns IntegrationError when the entity count query yields -1
        /// and IntegrationNoData when CheckForDataYear finds no periods; otherwise it returns the
        /// entity count it read.
        /// </summary>
        private const int IntegrationOK = 0;
        private const int IntegrationNotEnabled = -100;
        private const int IntegrationNotConfigured = -200;
        private const int IntegrationInvalidOptions = -300;
        private const int IntegrationPostFailed = -400;
        private const int IntegrationNoData = -500;
        private const int IntegrationError = -99999;
        private const int IntegrateStepPrepare = -99;                                                                            
        private const int IntegrateStepPeriodBalanceLoad = 85;                                                                      
        private const int IntegrateFullAccountLoad = 86;                                                                            
        private const int IntegrateStepBookCodeLoad = 87;                                                                           
        private const int IntegrateStepAccountTypeLoad = 88;   
        private const int IntegrateStepLoadCalendar = 89;   
        private const int IntegrateStepSegments = 90;
        private const int IntegrateStepBooks = 91;
        private const int IntegrateStepCalendar = 92;
        private const int IntegrateStepCurrency = 93;
        private const int IntegrateStepTransactionDetailFields = 94;
        private const int IntegrateStepData = 95;
        private const int IntegrateStepAccountTypes = 96;
        private const int IntegrateStepBudgetData = 97;
        private const int IntegrateStepBeginningBalance = 98;
        private const int IntegrateStepTransactionData = 99;                                                                              

        /// <summary>
        /// Set by Configure and read by GetWebResponse and the query methods: the control database
        /// holds the company list, the company database holds the ledger tables, and the company
        /// code scopes the audit-view filters, the unposted-line filter and the error log of the
        /// book steps.
        /// </summary>
        private string theControlDatabase = "";
        private string theAPIServerName = "";
        private string theUserName = "";
        private string theAccessKey = "";
        private string theCompanyCode = "";
        private string theCompanyDatabase = "";
        private string theReturnedJson = "";
        #endregion


        /// <summary>
        /// Posts the SQL text and the target database name as a JSON body to the configured API
        /// address and returns the raw response; the caller reads the response stream and closes
        /// it. The header whose name is the stored user name carries the access key, so Configure
        /// must have filled these fields before any query method runs.
        /// </summary>
        private HttpWebResponse GetWebResponse(string query, string theDatabase)
        {
            // ServicePointManager is process-wide, so this sets the allowed TLS versions for every
            // request made in the process, not only for this one.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(theAPIServerName);
            httpWebRequest.Method = "POST";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            // With KeepAlive off each call uses its own connection rather than a persistent one.
            httpWebRequest.KeepAlive = false;
            httpWebRequest.Headers[theUserName] = theAccessKey;

            // The anonymous object serialises to the form {"query":"select 1","db":"name"};
            // JsonConvert escapes quotes and backslashes inside the SQL text.
            string query1 = JsonConvert.SerializeObject(new { query = query, db = theDatabase });

            // Disposing the writer flushes and closes the request stream, which has to happen
            // before GetResponse sends the request.
            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                streamWriter.Write(query1);
                
            }

            // GetResponse throws WebException for non-success HTTP status codes; methods that wrap
            // the call in try/catch log or keep the error, the others let it reach their caller.
            return (HttpWebResponse)httpWebRequest.GetResponse();

        }



        /// <summary>
        /// Lists the companies from the control database's company table as item/info rows holding
        /// code and description. db_name is also selected but not copied into the table; Configure
        /// runs its own lookup for it.
        /// </summary>
        public DataTable GetCompanies()
        {
            
            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";
            DataColumn column;


            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "item";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the Column to the DataColumnCollection.
            dt.Columns.Add(column);


            // Create second column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "info";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);


            string query;
            query = "select company_code, description, db_name from ewcomp";

            // This is the only list query sent to the control database; the ledger queries below
            // go to theCompanyDatabase.
            StreamReader streamReader = new StreamReader(GetWebResponse(query, theControlDatabase).GetResponseStream());

            var content = streamReader.ReadToEnd().ToString();

            // PrepareResult turns the API's QueryResult/Row wrapper into an object with a value
            // array, so the indexing and JArray.Parse below work for one row or many.
            content = PrepareResult(content);

            var JsonData = JsonConvert.DeserializeObject(content);
            JObject obj = (JObject)JsonData;
            var returnedJson = obj["value"].ToString();


            // Each element is re-serialised and bound to the row class, whose property names must
            // match the column aliases in the query text.
            foreach (JObject S in JArray.Parse(returnedJson.ToString()))
            {
                JObject qt = (JObject)S;

                var theMeta = JsonConvert.DeserializeObject<GBEpicorCompany>(qt.ToString());

                DataRow theRow = dt.NewRow();
                theRow["item"] = theMeta.company_code;
                theRow["info"] = theMeta.description;

                dt.Rows.Add(theRow);

                

            }

            streamReader.Close();

            return dt;
        }


        /// <summary>
        /// Returns the distinct calendar years of the ledger's period end dates, sorted, with the
        /// same four-character text in item and info.
        /// </summary>
        public DataTable GetYears()
        {

            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";
            DataColumn column;


            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "item";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the Column to the DataColumnCollection.
            dt.Columns.Add(column);


            // Create second column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "info";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);


            string query;
            // period_end_date is stored as a number; subtracting the fixed offset before CONVERT
            // yields a datetime. The same offset appears in every expression in this class that
            // converts these stored dates to datetime, so a change must be made in all of them
            // together.
            query = "select distinct CONVERT(nvarchar(4),year(CONVERT (datetime,period_end_date -693596 ))) item,CONVERT(nvarchar(4),year(CONVERT (datetime,period_end_date -693596 ))) info from glprd y order by item";

            StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

            var content = streamReader.ReadToEnd().ToString();

            content = PrepareResult(content);

            var JsonData = JsonConvert.DeserializeObject(content);
            JObject obj = (JObject)JsonData;
            var returnedJson = obj["value"].ToString();


            foreach (JObject S in JArray.Parse(returnedJson.ToString()))
            {
                JObject qt = (JObject)S;

                var theMeta = JsonConvert.DeserializeObject<GBYears>(qt.ToString());

                DataRow theRow = dt.NewRow();
                theRow["item"] = theMeta.item;
                theRow["info"] = theMeta.info;


                dt.Rows.Add(theRow);



            }

            streamReader.Close();

            return dt;
        }


        /// <summary>
        /// Counts ledger periods whose end date falls in strYear or a later year; Integrate stops
        /// with IntegrationNoData when this is zero or less. strYear must be a single integer after
        /// trimming, otherwise int.Parse throws FormatException before any request is sent.
        /// </summary>
        public Int32 CheckForDataYear(string strYear)
        {

            string query;
            int iYear = int.Parse(strYear.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
            // The parsed integer is formatted back with the invariant culture, so "2024" produces
            // the predicate ">=2024" whatever the thread culture.
            query = "select count(*) iCount from glprd where year(CONVERT (datetime,period_end_date -693596 ))>=" + iYear.ToString(CultureInfo.InvariantCulture);

            StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

            var content = streamReader.ReadToEnd().ToString();

            content = PrepareResult(content);

            var JsonData = JsonConvert.DeserializeObject(content);
            JObject obj = (JObject)JsonData;
            var returnedJson = obj["value"].ToString();
            int iCount = 0;


            foreach (JObject S in JArray.Parse(returnedJson.ToString()))
            {
                JObject qt = (JObject)S;

                // The count query returns a single row; if several came back, the value of the
                // last one would be kept.
                iCount = JsonConvert.DeserializeObject<GBCheckYear>(qt.ToString()).iCount;

            }

            streamReader.Close();

            return iCount;
        }


        /// <summary>
        /// Builds the book list: a fixed Actuals row followed by the budget codes, and when theYear
        /// is given, only budgets with detail rows on or after the start of period 1 of that year.
        /// It looks for rows with fiscal_period 1 in dtCalendar, so the calendar must carry the
        /// fiscal numbering Integrate assigns; rows straight from GetCalendar have fiscal_period -1
        /// and match nothing.
        /// </summary>
        public DataTable GetBooks(string theYear,DataTable dtCalendar)
        {

            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";
            DataColumn column;


            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "item";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the Column to the DataColumnCollection.
            dt.Columns.Add(column);


            // Create second column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "info";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);


            string query;

            // The WHERE appended below binds to the glbud select that follows UNION ALL, so the
            // Actuals row stays in the result whatever the filter.
            query = "select 'Actuals' item, 'Actuals' info union all select budget_code item, budget_description info from glbud";
            if (theYear.Length>0)
            {
                query = query + " where budget_code in (select distinct budget_code from glbuddet where period_end_date >= ";
                string st_year = "";
                foreach (DataRow trow in dtCalendar.Rows)
                {
                    Int32 iPeriod;
                    // Years are compared as strings, so theYear must be exactly the text of one
                    // fiscal year, such as "2024", to match.
                    if (trow["fiscal_year"].ToString().CompareTo(theYear)==0)
                    {
                        iPeriod = int.Parse(trow["fiscal_period"].ToString());
                        if (iPeriod == 1)
                        {
                            // period_start holds the stored numeric start date as text, so it is
                            // pasted into the SQL as a bare number and compared numerically with
                            // period_end_date.
                            st_year = trow["period_start"].ToString();
                        }
                    }
                }
                query = query + st_year + ")";
            }
            
            try
            {
                // The request and parsing are inside the try, so a failed call or a malformed
                // reply leaves the table with whatever rows were added before the error.
                StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

                string content = "";
                JObject obj;
                string returnedJson = "";

                content = streamReader.ReadToEnd().ToString();
                streamReader.Close();

                content =PrepareResult(content);

                var JsonData = JsonConvert.DeserializeObject(content);
                obj = (JObject)JsonData;
                returnedJson = obj["value"].ToString();

                // Kept in the shared buffer for Integrate's book-code step, which sends it as
                // @json.
                theReturnedJson = returnedJson;

                foreach (JObject S in JArray.Parse(returnedJson.ToString()))
                {
                    JObject qt = (JObject)S;

                    var theMeta = JsonConvert.DeserializeObject<GBBooks>(qt.ToString());

                    DataRow theRow = dt.NewRow();
                    theRow["item"] = theMeta.item;
                    theRow["info"] = theMeta.info;

                    dt.Rows.Add(theRow);

                }
            }
            catch (Exception ex)
            {
                // The message is held only in a local; the exception is not rethrown, so the
                // caller receives the table as built so far, possibly without rows.
                string strErr = ex.Message;
                
            }

            return dt;
        }

        /// <summary>
        /// Returns the JSON row array of distinct account combinations: the four segment codes of
        /// the chart plus, as seg5, any active Cashflow reference code used on that account's
        /// transaction details, with seg6 to seg10 empty. An account without such a reference
        /// yields one row with an empty seg5; an account with several yields one row per reference
        /// code.
        /// </summary>
        public string  GetFullAccounts(Int32 iRefresh, DateTime last_meta_run)
        {

            string returnedJson = "";
            string query;

            query = "select distinct LTRIM(RTRIM(c.seg1_code)) seg1,LTRIM(RTRIM(c.seg2_code)) seg2,LTRIM(RTRIM(c.seg3_code)) seg3,LTRIM(RTRIM(c.seg4_code)) seg4,LTRIM(RTRIM(isnull(t.reference_code,''))) seg5,'' seg6,'' seg7,'' seg8,'' seg9,'' seg10, ";
            // The description is the account description followed directly by the reference
            // description, without a separator, and trimmed at both ends.
            query = query + "LTRIM(RTRIM(account_description + isnull(t.description, ''))) description,account_type from dbo.glchart c";
            query = query + " left join(select distinct account_code, t.reference_code, r.description from dbo.gltrxdet t inner join dbo.glref r on t.reference_code= r.reference_code where r.reference_type= 'Cashflow' and r.status_flag= 0) t ";
            query = query + " on c.account_code = t.account_code ";

            // iRefresh 0 is the incremental case: only accounts that the audit view lists for this
            // company with a transaction date at or after last_meta_run are returned. The date is
            // written in the sortable "s" format, a yyyy-MM-ddTHH:mm:ss literal that does not
            // depend on the culture.
            if (iRefresh == 0)
            {
                // Single quotes in the company code are doubled so the value stays inside its
                // string literal.
                query = query + " where c.account_code in (select distinct account_code from glc.dbo.gb_Audit_glchart_new_vw where database_name='" + theCompanyCode.Replace("'", "''") + "' and tran_date>='" + last_meta_run.ToString("s", CultureInfo.InvariantCulture)+"')";
            }

            StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

            var content = streamReader.ReadToEnd().ToString();
            streamReader.Close();

            content =PrepareResult(content);

            // PrepareResult turns a null QueryResult into an empty string; that empty string is
            // returned and Integrate then skips the full-account load.
            if (content.Length>0)
            {
                var JsonData = JsonConvert.DeserializeObject(content);
                JObject obj = (JObject)JsonData;
                returnedJson = obj["value"].ToString();
            }
            

            return returnedJson;
        }

        /// <summary>
        /// Describes the account segments in order: one row per glaccdef level with its label,
        /// length and natural-account flag, plus one extra row for the reference type when the
        /// entity's usage row has use_glref 1. Integrate uses the row position as the segment
        /// number, and the balance and transaction queries map row N to segN_code or, for the
        /// reference row, to a reference code.
        /// </summary>
        public DataTable GetSegmentDef(Int32 iEntity,SqlConnection connection)
        {

            
            string query;
            Int32 use = 0;
            String theRefCode;


            // The usage settings are read from the local database through output parameters rather
            // than a result set, so ExecuteNonQuery is enough.
            query = "select @use=use_glref,@ref_type=ref_type from p_rpt.e7_glref_usage where entity_id=@garviza_entity";
            SqlCommand command = new SqlCommand(query, connection);
            command.Parameters.Add("@garviza_entity", System.Data.SqlDbType.Int);
            command.Parameters["@garviza_entity"].Value = iEntity;
            command.Parameters.Add("@use", System.Data.SqlDbType.Int);
            command.Parameters["@use"].Direction = System.Data.ParameterDirection.Output;
            command.Parameters.Add("@ref_type", System.Data.SqlDbType.NVarChar, 24);
            command.Parameters["@ref_type"].Direction = System.Data.ParameterDirection.Output;

            command.CommandText = query;
            command.CommandType = CommandType.Text;
            // A timeout of 0 lets the command wait without limit.
            command.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            command.ExecuteNonQuery();

            // A DBNull output becomes an empty string through ToString, which later makes
            // GetSegments use the glsegN table for that row.
            theRefCode = command.Parameters["@ref_type"].Value.ToString();
            // When no e7_glref_usage row exists for the entity, the output stays DBNull and use
            // stays 0, so no reference segment is added.
            if (command.Parameters["@use"].Value != DBNull.Value)
                use = (Int32)command.Parameters["@use"].Value;

            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";
            DataColumn column;


            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "item";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the Column to the DataColumnCollection.
            dt.Columns.Add(column);


            // Create second column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "info";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);


            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int16");
            column.ColumnName = "is_natural";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int16");
            column.ColumnName = "is_glref";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "glref_code";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);



            

            // item falls back to "seg" plus the level when the description is blank, so level 2
            // becomes "seg2"; info is length - start_col + 1, so start_col 5 and length 8 give 4.
            query = "select case RTRIM(description) when ''" + " then 'seg'+convert(nvarchar(2),acct_level) " + "else description end item, convert(int,length - start_col + 1) info,natural_acct_flag is_natural,0 is_glref from glaccdef order by acct_level";

            if (use == 1)
            {
                // Wrapping the level query in a derived table lets the reference row be appended
                // after the ordered levels.
                query = "select * from (" + query + ") x ";
                // SQL Server rejects ORDER BY inside a derived table unless TOP is present, so
                // TOP(100) is inserted; it also limits the result to 100 levels.
                query = query.Replace("select case RTRIM(description)", "select top(100) case RTRIM(description)");

                // The appended row uses the reference type as label, the longest reference code as
                // length, 0 for natural and 1 for is_glref, and groups by type so it yields at
                // most one row.
                query = query + " union all select t.reference_type, max(len(reference_code)),0,1 from glref r inner join glreftyp t on r.reference_type=t.reference_type where t.reference_type='" + theRefCode.Replace("'", "''") + "' group by t.reference_type";
               
            }

            StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

            var content = streamReader.ReadToEnd().ToString();

            content = PrepareResult(content);

            var JsonData = JsonConvert.DeserializeObject(content);
            JObject obj = (JObject)JsonData;
            var returnedJson = obj["value"].ToString();


            foreach (JObject S in JArray.Parse(returnedJson.ToString()))
            {
                JObject qt = (JObject)S;

                var theMeta = JsonConvert.DeserializeObject<GBSegmentDef>(qt.ToString());

                DataRow theRow = dt.NewRow();
                theRow["item"] = theMeta.item;
                theRow["info"] = theMeta.info;
                theRow["is_natural"] = theMeta.is_natural;
                theRow["is_glref"] = theMeta.is_glref;
                
                // Only the reference row carries the type code; GetSegments later uses a non-empty
                // glref_code to switch to reference codes.
                if (theMeta.is_glref==1)
                {
                    theRow["glref_code"] = theRefCode;
                }
                else
                {
                    theRow["glref_code"] = "";
                }

                dt.Rows.Add(theRow);



            }

            streamReader.Close();

            return dt;
        }

        /// <summary>
        /// Returns the JSON array of codes for one segment from the glsegN table, where N is
        /// iSegment, with description, a short description cut to 24 characters and the account
        /// type.
        /// </summary>
        public string GetSegments(Int32 iSegment,string strRefCode,Int32 iRefresh, DateTime last_meta_run)
        {
            string returnedJson = "";
            string query;

            // iSegment is written straight into the table name, so segment 3 reads glseg3.
            query = "select LTRIM(RTRIM(seg_code)) code,isnull(RTRIM(description),'') description,substring(isnull(RTRIM(short_desc),''),1,24) short_desc, account_type from glseg" + iSegment.ToString();

            // Incremental runs keep only codes that appear in segN_code of the audit view rows for
            // this company since last_meta_run.
            if (iRefresh == 0)
            {
                query = query + " where seg_code in (select distinct seg"+iSegment.ToString()+"_code from glc.dbo.gb_Audit_glchart_new_vw where database_name='"+theCompanyCode.Replace("'", "''")+"' and tran_date>='" + last_meta_run.ToString("s", CultureInfo.InvariantCulture) + "')";
            }

            // A reference code replaces the whole query, so for the reference segment the
            // incremental filter above is dropped and every active code of that type is returned,
            // with account type 0 and the description reused as short description.
            if (strRefCode.Length>0)
            {
                query = "select LTRIM(RTRIM(reference_code))code,isnull(RTRIM(description), '') description,substring(isnull(RTRIM(description), ''), 1, 24) short_desc,0 account_type from glref where reference_type = '"+ strRefCode.Replace("'", "''")+"' and status_flag = 0";
            }

            StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

            var content = streamReader.ReadToEnd().ToString();
            streamReader.Close();

            content = PrepareResult(content);

            if (content.Length>0)
            {
                var JsonData = JsonConvert.DeserializeObject(content);
                JObject obj = (JObject)JsonData;
                returnedJson = obj["value"].ToString();
            }
            

            return returnedJson;
        }

        /// <summary>
        /// Returns the ledger account types with a zero-based sequence number: ROW_NUMBER over
        /// type_code minus one maps type codes 100, 200 and 400 to 0, 1 and 2. The JSON is also
        /// stored in the shared buffer for Integrate's account-type step.
        /// </summary>
        public DataTable GetAccountTypes()
        {
            DataTable dt = new DataTable();
            dt.TableName = "account_types";
            DataColumn column;


            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "prosp_type_code";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the Column to the DataColumnCollection.
            dt.Columns.Add(column);

            // Create second column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int16");
            column.ColumnName = "type_code";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "type_description";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);


            string query;

            // type_description is trimmed and cut to 40 characters in SQL, so longer descriptions
            // arrive shortened.
            query = "select convert(int,ROW_NUMBER() OVER(ORDER BY type_code))-1 prosp_type_code, type_code,SUBSTRING(ltrim(rtrim(type_description)),1,40) type_description from glactype";

            StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

            var content = streamReader.ReadToEnd().ToString();

            content = PrepareResult(content);

            var JsonData = JsonConvert.DeserializeObject(content);
            JObject obj = (JObject)JsonData;

            string returnedJson = obj["value"].ToString();

            // Integrate sends this buffer as @json right after calling this method and ignores the
            // returned table.
            theReturnedJson = returnedJson;


            foreach (JObject S in JArray.Parse(returnedJson.ToString()))
            {
                JObject qt = (JObject)S;

                var theMeta = JsonConvert.DeserializeObject<GBAccountCategories>(qt.ToString());

                DataRow theRow = dt.NewRow();
                theRow["prosp_type_code"] = theMeta.prosp_type_code;
                theRow["type_code"] = theMeta.type_code;
                theRow["type_description"] = theMeta.type_description;

                dt.Rows.Add(theRow);



            }

            streamReader.Close();

            return dt;
        }

        /// <summary>
        /// Returns every ledger period ordered by start date, with datetime start and end,
        /// description, a current-period flag and period_type. fiscal_year here is only the
        /// calendar year of the period end and fiscal_period is -1; Integrate overwrites both.
        /// period_start and period_end keep the stored numeric dates as text so later queries can
        /// paste them as number literals.
        /// </summary>
        public DataTable GetCalendar()
        {
            DataTable dt = new DataTable();
            dt.TableName = "gl_items_list";
            DataColumn column;

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.DateTime");
            column.ColumnName = "period_start_date";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the Column to the DataColumnCollection.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.DateTime");
            column.ColumnName = "period_end_date";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the Column to the DataColumnCollection.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "period_description";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the Column to the DataColumnCollection.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "fiscal_year";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int16");
            column.ColumnName = "current_period";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int16");
            column.ColumnName = "period_type";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "fiscal_period";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "period_start";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "period_end";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);


            string query;
            query = "select year(CONVERT (datetime, p.period_end_date -693596 )) fiscal_year,CONVERT(datetime, period_start_date - 693596) period_start_date,CONVERT(datetime, p.period_end_date - 693596) period_end_date,period_description,";
            // glprd and glco are cross-joined, so each glco row repeats every period;
            // current_period is 1 on the period whose end date equals the one recorded in glco.
            query +=  "case when p.period_end_date - c.period_end_date = 0 then 1 else 0 end current_period,period_type,convert(nvarchar(20),p.period_start_date) pstart,convert(nvarchar(20),p.period_end_date) pend from glprd p, glco c order by period_start_date";

            StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

            var content = streamReader.ReadToEnd().ToString();

            content = PrepareResult(content);

            var JsonData = JsonConvert.DeserializeObject(content);
            JObject obj = (JObject)JsonData;
            string returnedJson = obj["value"].ToString();

            // Integrate sends this buffer only when it refreshes metadata; otherwise it stays
            // until the next method that writes the buffer replaces it.
            theReturnedJson = returnedJson;

            foreach (JObject S in JArray.Parse(returnedJson.ToString()))
            {
                JObject qt = (JObject)S;

                var theMeta = JsonConvert.DeserializeObject<GBCalendar>(qt.ToString());

                DataRow theRow = dt.NewRow();
                theRow["fiscal_year"] = theMeta.fiscal_year;
                theRow["period_start_date"] = theMeta.period_start_date;
                theRow["period_end_date"] = theMeta.period_end_date;
                theRow["period_description"] = theMeta.period_description;
                theRow["current_period"] = theMeta.current_period;
                theRow["period_type"] = theMeta.period_type;
                // Placeholder; Integrate's calendar pass assigns the real period number.
                theRow["fiscal_period"] = -1;
                theRow["period_start"] = theMeta.pstart;
                theRow["period_end"] = theMeta.pend;

                dt.Rows.Add(theRow);
            }

            streamReader.Close();

            return dt;
        }

        /// <summary>
        /// Returns the currencies from glcurr_vw with def_cur 1 for the company's home currency and
        /// 0 for the rest. curr_precision is kept as text; Integrate parses the part before any ':'
        /// as the decimal places.
        /// </summary>
        public DataTable GetCurrencies()
        {
            DataTable dt = new DataTable();
            dt.TableName = "currencies";

            DataColumn column;


            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "code";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the Column to the DataColumnCollection.
            dt.Columns.Add(column);

            // Create second column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "displayName";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);

            // Create third  column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "curr_symbol";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);


            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "amountDecimalPlaces";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "def_cur";
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            dt.Columns.Add(column);

            string query;
            // Cross join with glco as in GetCalendar: each glco row repeats the currency list and
            // sets def_cur by comparing with that row's home currency.
            query = "select RTRIM(currency_code) currency_code, description,RTRIM(symbol) curr_symbol,curr_precision,case when o.home_currency=c.currency_code then 1 else 0 end def_cur from glcurr_vw c,glco o";

            StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

            var content = streamReader.ReadToEnd().ToString();

            content = PrepareResult(content);

            var JsonData = JsonConvert.DeserializeObject(content);
            JObject obj = (JObject)JsonData;
            var returnedJson = obj["value"].ToString();


            foreach (JObject S in JArray.Parse(returnedJson.ToString()))
            {

                JObject qt = (JObject)S;

                var theMeta = JsonConvert.DeserializeObject<GBCurrencies>(qt.ToString());

                DataRow theRow = dt.NewRow();
                theRow["code"] = theMeta.currency_code;
                theRow["displayName"] = theMeta.description;
                theRow["amountDecimalPlaces"] = theMeta.curr_precision;
                theRow["curr_symbol"] = theMeta.curr_symbol;
                theRow["def_cur"] = theMeta.def_cur;

                dt.Rows.Add(theRow);
            }

            streamReader.Close();

            return dt;
        }

        /// <summary>
        /// Returns budget amounts summed per period end date, budget code, currency and segment,
        /// from the start of period 1 of year onward, optionally for a single budget code.
        /// Reference-code segments are emitted as empty strings and left out of the grouping, so
        /// amounts that differ only by reference code are added together. On failure the SQL text
        /// and error message go to the events table and an empty string is returned.
        /// </summary>
        public string GetBudgetBalances(DataTable dtSegDef, DataTable dtCalendar, string year, DateTime last_run, Int32 iRefresh,string budget_book,SqlConnection connection)
        {

            string returnedJson = "";
            string query;

            query = "";
            string selectstring = "";
            int iSeg = 1;
            string orderstring = "";
            // Example with definition rows natural, natural, reference: the select list gets
            // "rtrim(seg1_code) seg1,rtrim(seg2_code) seg2,'' seg3," and orderstring gets
            // ",rtrim(seg1_code),rtrim(seg2_code)", which is appended to the GROUP BY.
            foreach (DataRow theRow in dtSegDef.Rows)
            {

                if (Int16.Parse(theRow["is_glref"].ToString()) == 0)
                {
                    selectstring = selectstring + "rtrim(seg" + iSeg.ToString() + "_code) seg" + iSeg.ToString() + ",";
                    orderstring = orderstring + ",rtrim(seg" + iSeg.ToString() + "_code)";
                }
                else
                {
                    selectstring = selectstring + "'' seg" + iSeg.ToString() + ",";
                }

                iSeg++;
            }

            // Pads the list to seg10 so every payload carries the same ten segment columns; with
            // ten or more definition rows nothing is added.
            for (int i = iSeg; i < 11; i++)
            {
                selectstring = selectstring + "'' seg" + i.ToString() + ",";
            }


            try
            {
                string sqlmin = "";
                // Finds the start of period 1 of the requested fiscal year, which exists only
                // after Integrate has renumbered the calendar rows.
                foreach (DataRow trow in dtCalendar.Rows)
                {
                    Int32 iPeriod;
                    if (trow["fiscal_year"].ToString().CompareTo(year) == 0)
                    {
                        iPeriod = int.Parse(trow["fiscal_period"].ToString());
                        if (iPeriod == 1)
                        {
                            sqlmin = trow["period_start"].ToString();
                        }
                    }
                }

                query = "SELECT period_end_date date_applied,p.nat_cur_code,";

                query += selectstring;

                // nat_net_change is summed into balance and net_change_oper into nat_balance, each
                // rounded to five decimals; book carries the budget code.
                query += "round(sum(nat_net_change),5) balance,round(sum(net_change_oper),5) nat_balance, budget_code book";
                query += " FROM glbuddet p where ";

                if (budget_book.Length>0)
                {
                    // When a single book is chosen its quotes are doubled; an empty budget_book
                    // means every budget code.
                    query = query + " budget_code ='" + budget_book.Replace("'", "''") + "' and ";
                }

                query += " period_end_date >=";

                // The start of the year is pasted as a bare number, so period_end_date is compared
                // numerically with it.
                query += sqlmin;
                // Every non-aggregated select column must appear here; orderstring adds exactly
                // the natural segment columns from the loop above.
                query = query + "  group by period_end_date,budget_code, nat_cur_code" + orderstring;

                StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

                var content = streamReader.ReadToEnd().ToString();
                streamReader.Close();

                content =PrepareResult(content);

                if (content.Length > 0)
                {
                    var JsonData = JsonConvert.DeserializeObject(content);
                    JObject obj = (JObject)JsonData;
                    returnedJson = obj["value"].ToString();

                }
            }
            catch (Exception ex)
            {
                // command_string receives the SQL text and error_string the exception message;
                // entity and user are written as 0.
                string strSQL = query;
                strSQL = ex.Message;

                SqlDataAdapter theAdapter = new SqlDataAdapter();
                SqlCommand command2 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) "
                + "values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                command2.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                int iRow = 0;
                command2.Parameters["@entity_id"].Value = iRow;
                command2.Parameters["@user_id"].Value = iRow;
                command2.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(query);
                command2.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strSQL);
                command2.Parameters["@feature"].Value = "GBIntegrate";

                theAdapter.InsertCommand = command2;
                theAdapter.InsertCommand.Connection = connection;
                if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                    theAdapter.InsertCommand.Connection.Open();

                iRow = iRow + theAdapter.InsertCommand.ExecuteNonQuery();

                // The shared connection is closed after logging; Integrate still works afterwards
                // because each of its commands reopens a closed connection first.
                theAdapter.InsertCommand.Connection.Close();
            }

            return returnedJson;
        }

        /// <summary>
        /// Returns opening balances for year: glbal rows flagged as brought forward whose validity
        /// range covers the first day of the fiscal year, summed per currency and natural segment,
        /// and dated one day before the year starts.
        /// </summary>
        public string GetBeginningBalances(DataTable dtSegDef, DataTable dtCalendar, string year, DateTime last_run, Int32 iRefresh, SqlConnection connection)
        {

            string returnedJson = "";
            string query;

            query = "";
            string selectstring = "";
            int iSeg = 1;
            string orderstring = "";
            foreach (DataRow theRow in dtSegDef.Rows)
            {

                if (Int16.Parse(theRow["is_glref"].ToString()) == 0)
                {
                    selectstring = selectstring + "rtrim(seg" + iSeg.ToString() + "_code) seg" + iSeg.ToString() + ",";
                    orderstring = orderstring + ",rtrim(seg" + iSeg.ToString() + "_code)";
                }
                else
                {
                    selectstring = selectstring + "'' seg" + iSeg.ToString() + ",";
                }

                iSeg++;
            }

            for (int i = iSeg; i < 11; i++)
            {
                selectstring = selectstring + "'' seg" + i.ToString() + ",";
            }


            try
            {
                string sqlmin = "";
                int onlyYear = 0;
                foreach (DataRow trow in dtCalendar.Rows)
                {
                    // The year's opening row is the calendar row with period_type 1001 whose
                    // renumbered fiscal year equals year; the loop stops at the first match.
                    if (trow["period_type"].ToString().CompareTo("1001")==0)
                    {
                        onlyYear = int.Parse(trow["fiscal_year"].ToString());
                        if (year.CompareTo(onlyYear.ToString()) == 0)
                        {
                            sqlmin = trow["period_start"].ToString();
                            break;
                        }
                    }
                }

                // date_applied is computed in SQL as the start value minus one, so a start value N
                // gives N-1, the day before the year opens.
                query = "SELECT " + sqlmin + "-1 date_applied,currency_code nat_cur_code,";

                query += selectstring;

                // home_current_balance is summed into balance and current_balance_oper into
                // nat_balance, rounded to five decimals.
                query += "round(sum(home_current_balance),5) balance,round(sum(current_balance_oper),5) nat_balance";
                // balance_date <= start and balance_until >= start pick the balance row in force
                // on the first day of the year.
                query = query + " FROM glbal where balance_date<=" + sqlmin + " and balance_until >=" + sqlmin + " and bal_fwd_flag = 1 ";
                query = query + " group by currency_code" + orderstring;

                StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

                var content = streamReader.ReadToEnd().ToString();
                streamReader.Close();

                content = PrepareResult(content);

                if (content.Length > 0)
                {
                    var JsonData = JsonConvert.DeserializeObject(content);
                    JObject obj = (JObject)JsonData;
                    returnedJson = obj["value"].ToString();

                }
            }
            catch (Exception ex)
            {
                string strSQL = query;
                strSQL = ex.Message;

                SqlDataAdapter theAdapter = new SqlDataAdapter();
                SqlCommand command2 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) "
                + "values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                command2.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                int iRow = 0;
                command2.Parameters["@entity_id"].Value = iRow;
                command2.Parameters["@user_id"].Value = iRow;
                command2.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(query);
                command2.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strSQL);
                command2.Parameters["@feature"].Value = "GBIntegrate";

                theAdapter.InsertCommand = command2;
                theAdapter.InsertCommand.Connection = connection;
                if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                    theAdapter.InsertCommand.Connection.Open();

                iRow = iRow + theAdapter.InsertCommand.ExecuteNonQuery();

                theAdapter.InsertCommand.Connection.Close();
            }

            return returnedJson;
        }

        /// <summary>
        /// Returns per-period net changes from glbal for account types 350 and 600, one row per
        /// balance record without summing. A full refresh covers periods 1 to 12 of year; an
        /// incremental run covers only the periods that the local transaction_data_holding table
        /// lists with status 'P'.
        /// </summary>
        public string GetPeriodBalances(DataTable dtSegDef, DataTable dtCalendar, string year,DateTime last_run,Int32 iRefresh,SqlConnection connection)
        {

            string returnedJson="";
            string query;

            query = "";
            string selectstring = "";
            int iSeg = 1;
            string orderstring = "";
            foreach (DataRow theRow in dtSegDef.Rows)
            {

                if (Int16.Parse(theRow["is_glref"].ToString()) == 0)
                {
                    selectstring = selectstring + "rtrim(seg" + iSeg.ToString() + "_code) seg" + iSeg.ToString() + ",";
                    orderstring = orderstring + ",rtrim(seg" + iSeg.ToString() + "_code)";
                }
                else
                {
                    selectstring = selectstring + "'' seg" + iSeg.ToString() + ",";
                }

                iSeg++;
            }

            for (int i = iSeg; i < 11; i++)
            {
                selectstring = selectstring + "'' seg" + i.ToString() + ",";
            }

            DataSet dsPeriodFilters = new DataSet();

            try
            {
                // The period list comes from the local database, so this part uses the
                // SqlConnection rather than the API.
                if (iRefresh == 0)
                {

                    SqlDataAdapter theAdapter = new SqlDataAdapter();

                    string query1 = "select distinct year, period from transaction_data_holding where status='P'";

                    SqlCommand command1 = new SqlCommand(query1, connection);

                    command1.CommandText = query1;
                    command1.CommandType = CommandType.Text;
                    command1.CommandTimeout = 0;

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    theAdapter.SelectCommand = command1;
                    theAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

                    // A failed fill leaves the DataSet without the periodfilters table; reading it
                    // below then throws, and the outer catch logs that to events.
                    try
                    {
                        theAdapter.Fill(dsPeriodFilters, "periodfilters");

                    }
                    catch (SqlException ex)
                    {
                        string strErr = ex.Message;

                    }
                    catch (ArgumentException ex)
                    {
                        string strErr = ex.Message;

                    }
                    catch (Exception ex)
                    {
                        string strErr = ex.Message;

                    }

                }

                // Each glbal row is returned as is, with its balance date as date_applied and its
                // currency as nat_cur_code.
                query = "SELECT balance_date date_applied,currency_code nat_cur_code,";

                query += selectstring;

                query += "round(home_net_change,5) balance,round(net_change_oper,5) nat_balance";
                query += " FROM glbal where account_type in (350,600) and ";

                string min_date = "";
                string max_date = "";
                string sqlmin = "";

                if (iRefresh == 0)
                {


                    // Example: holding rows (2024, 3) and (2024, 4) give "(balance_date between S3
                    // and E3) or (balance_date between S4 and E4)", where S and E are the
                    // period_start and period_end texts of the matching renumbered calendar rows.
                    foreach (DataRow prow in dsPeriodFilters.Tables["periodfilters"].Rows)
                    {
                        if (sqlmin.Length>0)
                        {
                            sqlmin = sqlmin + " or ";
                        }
                        sqlmin = sqlmin + "(balance_date between ";
                        foreach (DataRow trow in dtCalendar.Rows)
                        {
                            Int32 iPeriod;
                            // Year and period are compared as text, so the holding table's values
                            // must print exactly like the renumbered calendar values.
                            string t_year = trow["fiscal_year"].ToString();
                            string p_year = prow["year"].ToString();
                            string p_period = prow["period"].ToString();
                            if (t_year.CompareTo(p_year) == 0)
                            {
                                iPeriod = int.Parse(trow["fiscal_period"].ToString());
                                if (p_period==iPeriod.ToString())
                                {
                                    min_date = trow["period_start"].ToString();
                                }
                                if (p_period == iPeriod.ToString())
                                {
                                    max_date = trow["period_end"].ToString();
                                }
                            }
                        }
                        sqlmin = sqlmin + min_date + " and " + max_date + ")";
                    }

                    // With no posted periods the condition becomes 1=0, so the API returns no rows
                    // instead of every balance.
                    if (sqlmin.Length == 0)
                    {
                        sqlmin = "1=0";
                    }

                }
                else
                {
                    // A full refresh spans from the start of period 1 to the end of period 12 of
                    // year in the renumbered calendar.
                    sqlmin = " balance_date between ";
                    foreach (DataRow trow in dtCalendar.Rows)
                    {
                        if (trow["fiscal_year"].ToString().CompareTo(year) == 0)
                        {
                            Int32 iPeriod;
                            iPeriod = int.Parse(trow["fiscal_period"].ToString());
                            if (iPeriod == 1)
                            {
                                min_date = trow["period_start"].ToString();
                            }
                            if (iPeriod == 12)
                            {
                                max_date = trow["period_end"].ToString();
                            }
                        }
                    }
                    sqlmin = sqlmin + min_date + " and " + max_date;
                }

                query += sqlmin;

                StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

                var content = streamReader.ReadToEnd().ToString();
                streamReader.Close();

                content = PrepareResult(content);

                if (content.Length > 0)
                {
                    var JsonData = JsonConvert.DeserializeObject(content);
                    JObject obj = (JObject)JsonData;
                    returnedJson = obj["value"].ToString();
                }
            }
            catch (Exception ex)
            {
                string strSQL = query;
                strSQL = ex.Message;

                SqlDataAdapter theAdapter = new SqlDataAdapter();
                SqlCommand command2 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) "
                + "values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                command2.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                int iRow = 0;
                command2.Parameters["@entity_id"].Value = iRow;
                command2.Parameters["@user_id"].Value = iRow;
                command2.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(query);
                command2.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strSQL);
                // A different feature tag marks errors from this method in the events table.
                command2.Parameters["@feature"].Value = "GBIntegrate_REBal";

                theAdapter.InsertCommand = command2;
                theAdapter.InsertCommand.Connection = connection;
                if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                    theAdapter.InsertCommand.Connection.Open();

                iRow = iRow + theAdapter.InsertCommand.ExecuteNonQuery();

                theAdapter.InsertCommand.Connection.Close();
            }

            return returnedJson;
        }

        /// <summary>
        /// Returns posted journal detail lines with header and detail descriptive fields and a
        /// unique_id joined from company, journal type, control number and sequence, such as
        /// "C1_5_J100_3". A full refresh selects by date_applied within periods 1 to 12 of year; an
        /// incremental run selects by the header's entry date on or after last_run.
        /// </summary>
        public string GetPostedTransactions(DataTable dtSegDef, DataTable dtCalendar, string year,  DateTime last_run,Int32 iRefresh,SqlConnection connection)
        {

            string returnedJson="";
            string query;

            query = "";
            string selectstring;
            selectstring = "";
            int iSeg = 1;
            foreach (DataRow theRow in dtSegDef.Rows)
            {

                if (Int16.Parse(theRow["is_glref"].ToString()) == 0)
                {
                    selectstring = selectstring + "rtrim(seg" + iSeg.ToString() + "_code) seg" + iSeg.ToString() + ",";
                }
                else
                {
                    // Unlike the balance queries, the reference-code segment here carries the
                    // detail line's own reference code, empty when it is null.
                    selectstring = selectstring + "rtrim(isnull(d.reference_code, '')) seg" + iSeg.ToString() + ",";
                }

                iSeg++;
            }

            for (int i = iSeg; i < 11; i++)
            {
                selectstring = selectstring + "'' seg" + i.ToString() + ",";
            }


            try
            {
                query = "SELECT 'P' status, t.date_applied,d.nat_cur_code,rtrim(d.description) description,";

                query += selectstring;

                query += "balance,balance_oper nat_balance,RTRIM(ISNULL(d.description, '')) tdesc,RTRIM(ISNULL(t.journal_description, ''))  jdesc,";
                query += "RTRIM(ISNULL(t.document_1, '')) tdoc,RTRIM(ISNULL(t.journal_ctrl_num, '')) tsdoc,RTRIM(ISNULL(r.reference_code, '')) tref,RTRIM(ISNULL(y.trx_type_desc, '')) ttype,RTRIM(ISNULL(t.source_batch_code, '')) tsid,";
                query += "RTRIM(ISNULL(t.batch_code, '')) tbat,RTRIM(ISNULL(d.nat_cur_code, '')) tcur,RTRIM(ISNULL(d.rate, '')) trate,RTRIM(ISNULL(t.company_code, '')) tcomp,RTRIM(ISNULL(r.reference_type, '')) treftype,RTRIM(ISNULL(t.journal_type, '')) tjtype,";
                query += "RTRIM(ISNULL(d.document_1, ''))  ddoc1,RTRIM(ISNULL(d.document_2, '')) ddoc2,RTRIM(ISNULL(d.sequence_id, '')) tseq,CONVERT(nvarchar(20),t.company_code)+'_'+convert(nvarchar(10),t.journal_type)+'_'+CONVERT(nvarchar(20),t.journal_ctrl_num)+'_'+CONVERT(nvarchar(20),d.sequence_id) unique_id";
                // The left join to glref keeps lines without a reference code; the inner joins
                // drop lines whose journal header or transaction type is missing.
                query += " FROM gltrx t inner join gltrxdet d on t.journal_ctrl_num = d.journal_ctrl_num inner join gltrxtyp y on y.trx_type = d.trx_type left join glref r on d.reference_code = r.reference_code ";

                query += " where t.posted_flag = 1 and ";
                // This branch tests for 1, while the other methods test for 0; any iRefresh value
                // other than 1 takes the incremental branch.
                if (iRefresh == 1)
                {
                    query += "t.date_applied between ";
                    String strMin = "";
                    String strMax = "";
                    foreach (DataRow trow in dtCalendar.Rows)
                    {
                        Int32 iPeriod;
                        if (trow["fiscal_year"].ToString().CompareTo(year) == 0)
                        {
                            iPeriod = int.Parse(trow["fiscal_period"].ToString());
                            if (iPeriod == 1)
                            {
                                strMin = trow["period_start"].ToString();
                            }
                            if (iPeriod == 12)
                            {
                                strMax = trow["period_end"].ToString();
                            }
                        }
                    }

                    query = query + strMin + " and " + strMax;
                }
                else
                {
                    // date_entered is converted with the same offset as the other stored dates and
                    // compared with last_run written in the culture-independent "s" format.
                    query = query + " convert(datetime,t.date_entered-693596)>='" + last_run.ToString("s", CultureInfo.InvariantCulture) + "'";
                }


                StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

                var content = streamReader.ReadToEnd().ToString();
                streamReader.Close();

                content = PrepareResult(content);

                if (content.Length > 0)
                {
                    var JsonData = JsonConvert.DeserializeObject(content);
                    JObject obj = (JObject)JsonData;
                    returnedJson = obj["value"].ToString();
                }
            }
            catch (Exception ex)
            {
                string strSQL = "";
                strSQL = ex.Message;

                

                SqlDataAdapter theAdapter = new SqlDataAdapter();

                SqlCommand command2 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) "
                + "values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                command2.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                int iRow = 0;
                command2.Parameters["@entity_id"].Value = iRow;
                command2.Parameters["@user_id"].Value = iRow;
                command2.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(query);
                command2.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strSQL);
                command2.Parameters["@feature"].Value = "GBIntegrate";

                theAdapter.InsertCommand = command2;
                theAdapter.InsertCommand.Connection = connection;
                if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                    theAdapter.InsertCommand.Connection.Open();

                iRow = iRow + theAdapter.InsertCommand.ExecuteNonQuery();

                theAdapter.InsertCommand.Connection.Close();
            }
            return returnedJson;
        }

        /// <summary>
        /// Returns every unposted detail line, status 'U', whose receiving company is this company,
        /// with the posted query's columns except unique_id. No date or year filter is applied, so
        /// year, last_run and iRefresh do not change the result.
        /// </summary>
        public string GetUnPostedTransactions(DataTable dtSegDef, DataTable dtCalendar, string year, DateTime last_run, Int32 iRefresh, SqlConnection connection)
        {

            string returnedJson="";
            string query;

            query = "";
            string selectstring;
            selectstring = "";
            int iSeg = 1;
            foreach (DataRow theRow in dtSegDef.Rows)
            {

                if (Int16.Parse(theRow["is_glref"].ToString()) == 0)
                {
                    selectstring = selectstring + "rtrim(seg" + iSeg.ToString() + "_code) seg" + iSeg.ToString() + ",";
                }
                else
                {
                    selectstring = selectstring + "rtrim(isnull(d.reference_code, '')) seg" + iSeg.ToString() + ",";
                }

                iSeg++;
            }

            for (int i = iSeg; i < 11; i++)
            {
                selectstring = selectstring + "'' seg" + i.ToString() + ",";
            }


            try
            {
                query = "SELECT 'U' status, t.date_applied,d.nat_cur_code,rtrim(d.description) description,";

                query += selectstring;

                query += "balance,balance_oper nat_balance,RTRIM(ISNULL(d.description, '')) tdesc,RTRIM(ISNULL(t.journal_description, ''))  jdesc,";
                query += "RTRIM(ISNULL(t.document_1, '')) tdoc,RTRIM(ISNULL(t.journal_ctrl_num, '')) tsdoc,RTRIM(ISNULL(r.reference_code, '')) tref,RTRIM(ISNULL(y.trx_type_desc, '')) ttype,RTRIM(ISNULL(t.source_batch_code, '')) tsid,";
                query += "RTRIM(ISNULL(t.batch_code, '')) tbat,RTRIM(ISNULL(d.nat_cur_code, '')) tcur,RTRIM(ISNULL(d.rate, '')) trate,RTRIM(ISNULL(t.company_code, '')) tcomp,RTRIM(ISNULL(r.reference_type, '')) treftype,RTRIM(ISNULL(t.journal_type, '')) tjtype,";
                query += "RTRIM(ISNULL(d.document_1, ''))  ddoc1,RTRIM(ISNULL(d.document_2, '')) ddoc2,RTRIM(ISNULL(d.sequence_id, '')) tseq";
                query += " FROM gltrx t inner join gltrxdet d on t.journal_ctrl_num = d.journal_ctrl_num inner join gltrxtyp y on y.trx_type = d.trx_type left join glref r on d.reference_code = r.reference_code ";

                // 1>t.posted_flag holds for a flag of 0 or any negative value.
                query = query + " where 1>t.posted_flag  and d.rec_company_code='" + theCompanyCode.Replace("'", "''") + "'";

                StreamReader streamReader = new StreamReader(GetWebResponse(query, theCompanyDatabase).GetResponseStream());

                var content = streamReader.ReadToEnd().ToString();
                streamReader.Close();

                content = PrepareResult(content);

                if (content.Length > 0)
                {
                    var JsonData = JsonConvert.DeserializeObject(content);
                    JObject obj = (JObject)JsonData;
                    returnedJson = obj["value"].ToString();

                }
            }
            catch (Exception ex)
            {
                string strSQL = query;
                strSQL = ex.Message;

                SqlDataAdapter theAdapter = new SqlDataAdapter();
                SqlCommand command2 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) "
                + "values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                command2.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                command2.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                command2.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                int iRow = 0;
                command2.Parameters["@entity_id"].Value = iRow;
                command2.Parameters["@user_id"].Value = iRow;
                command2.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(query);
                command2.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strSQL);
                command2.Parameters["@feature"].Value = "GBIntegrate";

                theAdapter.InsertCommand = command2;
                theAdapter.InsertCommand.Connection = connection;
                if (theAdapter.InsertCommand.Connection.State != ConnectionState.Open)
                    theAdapter.InsertCommand.Connection.Open();

                iRow = iRow + theAdapter.InsertCommand.ExecuteNonQuery();

                theAdapter.InsertCommand.Connection.Close();
            }
            return returnedJson;
        }

        /// <summary>
        /// Runs one integration for an entity link: it checks the entity, reads link dates and
        /// settings, then sends the stored procedure a Prepare step, segment relabelling and
        /// account types (link 0 only), segments, full accounts and calendar, books, currencies and
        /// transaction detail fields, then actuals and budgets for each year, and a final Data
        /// step. Metadata steps run only when the last metadata load is more than an hour old.
        /// Configure must have been called for the same entity and link first.
        /// </summary>
        public Int32 Integrate(DataRow theRow, Int32 iUser, Int32 iEntity, Int32 iLink,  string strYear, Int32 iRefresh, SqlConnection connection)
        {
            string query;

            Int32 iOK;

            iOK = 0;

            
            // strYear may list several years separated by commas; the main loop near the end makes
            // one pass per entry.
            string[] years = strYear.Split(',');

            WriteEvent("Start", connection);

            // default_item from the options row is sent as @company_item with every
            // stored-procedure step and must parse as an integer.
            Int32 company_item = Int32.Parse(theRow[IntegrationOptionsCompanyItemField].ToString());
            SqlDataAdapter theAdapter = new SqlDataAdapter();

            // command is reused for the following local queries; the parameters added to it stay,
            // so later texts can use @garviza_entity_id and @link_seq without adding them again.
            query = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand command = new SqlCommand(query, connection);
            command.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            command.Parameters["@garviza_entity_id"].Value = iEntity;
            command.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
            command.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;

            command.CommandText = query;
            command.CommandType = CommandType.Text;
            command.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            command.ExecuteNonQuery();

            iOK = (int)command.Parameters["@return_val"].Value;

            if (iOK==-1)
            {
                return IntegrationError;
            }

            // last_run_date falls back from gl_last_run to last_run to one day ago, is moved from
            // local time to UTC by the whole-hour difference between GETDATE and GETUTCDATE, and
            // has two minutes taken off. The joins require the entity to be linked and the link to
            // have the integration installed, with the given sequence; if no row matches, the
            // outputs stay DBNull.
            query = "select @gl_company_code=l.gl_entity_code,@integration_code=proc_integration_tag,@last_run_date = dateadd(minute,-1,dateadd(minute,-1,dateadd(hour,datediff(hour,getdate(),getutcdate()),isnull(gl_last_run,isnull(last_run,DATEADD(DAY,-1,GetDate())))))),@last_meta_run= isnull(last_meta_run,isnull(last_run,DATEADD(DAY,-1,GetDate()))) from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and g.integration_installed = 1 and l.sequence = @link_seq";
            command.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            command.Parameters["@link_seq"].Value = iLink;
            command.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            command.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;
            command.Parameters.Add("@integration_code", System.Data.SqlDbType.NVarChar, 10);
            command.Parameters["@integration_code"].Direction = System.Data.ParameterDirection.Output;
            command.Parameters.Add("@last_run_date", System.Data.SqlDbType.DateTime);
            command.Parameters["@last_run_date"].Direction = System.Data.ParameterDirection.Output;
            command.Parameters.Add("@last_meta_run", System.Data.SqlDbType.DateTime);
            command.Parameters["@last_meta_run"].Direction = System.Data.ParameterDirection.Output;
            

            command.CommandText = query;
            command.CommandType = CommandType.Text;
            command.CommandTimeout = 0;


            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            command.ExecuteNonQuery();

            //check for data equal or after the year
            if (CheckForDataYear(strYear) <= 0)
            {
                return IntegrationNoData;
            }

            string strIntegrationCode = command.Parameters["@integration_code"].Value.ToString();
            DateTime dt_last_run_date = (DateTime)command.Parameters["@last_run_date"].Value;
            DateTime dt_last_meta_run = (DateTime)command.Parameters["@last_meta_run"].Value;
            // A further day is taken off, so incremental posted reads start one day and two
            // minutes before the recorded run time after its UTC shift.
            dt_last_run_date = dt_last_run_date.AddDays(-1);
            
            Boolean bRefreshMeta=false;
            DateTime dtNow = DateTime.Now;
            dtNow = dtNow.AddHours(-1);
            // Example: at 10:30 dtNow becomes 09:30, so a last_meta_run of 09:00 triggers a
            // metadata refresh and one of 09:45 does not.
            if (dtNow>dt_last_meta_run)
            {
                bRefreshMeta = true;
            }


            // last_run is stamped before any data is moved, so a run that fails later still leaves
            // the new time recorded.
            query = "update entity_gl_link set last_run = GETDATE()";
            if (bRefreshMeta)
            {
                query += ",last_meta_run=GETDATE()";
            }
            query += " where entity_id = @garviza_entity_id and sequence = @link_seq";

            command.CommandText = query;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            command.ExecuteNonQuery();


            // Only incremental runs copy the new last_run into gl_last_run, which the next run
            // reads as its starting point; a full refresh leaves gl_last_run unchanged.
            if (iRefresh == 0)
            {
                query = "update entity_gl_link set gl_last_run = last_run";
                if (bRefreshMeta)
                {
                    query += ",last_meta_run=last_run";
                }
                query += " where entity_id = @garviza_entity_id and sequence = @link_seq";
            }


            command.CommandText = query;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            command.ExecuteNonQuery();


            // The -9995 setting is read into segmentsLoaded; when no row exists the output stays
            // DBNull, its text is empty, and the code below turns it into "0".
            query = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9995";  

            command.CommandText = query;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            command.ExecuteNonQuery();

            string segmentsLoaded = command.Parameters["@return_val"].Value.ToString();
            if (segmentsLoaded.Length==0)
            {
                segmentsLoaded = "0";
            }

            // The -9990 setting is read the same way into segLabels; only whether it equals "0"
            // matters later.
            query = "select @return_val= ISNULL(numeric_value, 0) from settings where entity_id = @garviza_entity_id and setting = -9990";

            command.CommandText = query;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            command.ExecuteNonQuery();

            string segLabels = command.Parameters["@return_val"].Value.ToString();
            if (segLabels.Length == 0)
            {
                segLabels = "0";
            }

            // command2 is created once with this procedure name and reused for every step below;
            // only its parameter values change, mainly @integrate_step and @json.
            query = "p_rpt.gl_integration_GBEpicorAPI";

            SqlCommand command2 = new SqlCommand(query, connection);
            command2.CommandTimeout = 0;
            command2.CommandType = CommandType.StoredProcedure;

            command2.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            command2.Parameters.Add("@integrate_step", System.Data.SqlDbType.SmallInt);
            command2.Parameters.Add("@seglabels", System.Data.SqlDbType.SmallInt);
            command2.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
            command2.Parameters.Add("@nat_seg", System.Data.SqlDbType.Int);
            command2.Parameters.Add("@year", System.Data.SqlDbType.NVarChar, 6);
            command2.Parameters.Add("@company_item", System.Data.SqlDbType.Int);
            command2.Parameters.Add("@link", System.Data.SqlDbType.Int);
            command2.Parameters.Add("@integration_code", System.Data.SqlDbType.NVarChar, 10);
            command2.Parameters["@integration_code"].Value = strIntegrationCode;
            command2.Parameters.Add("@refresh", System.Data.SqlDbType.SmallInt);
            command2.Parameters["@refresh"].Value = iRefresh;
            // Size -1 maps to nvarchar(max), so a whole JSON array fits in one parameter.
            command2.Parameters.Add("@json", System.Data.SqlDbType.NVarChar,-1);
            command2.Parameters["@json"].Value = "";
            command2.Parameters["@garviza_entity_id"].Value = iEntity;
            command2.Parameters["@integrate_step"].Value = IntegrateStepPrepare;
            // @seglabels is 0 when the setting text is "0" and 1 for any other value; each step
            // below repeats this choice.
            if (segLabels.CompareTo("0") == 0)
            {
                command2.Parameters["@seglabels"].Value = 0;
            }
            else
            {
                command2.Parameters["@seglabels"].Value = 1;
            }
            command2.Parameters["@user_id"].Value = iUser;
            command2.Parameters["@nat_seg"].Value = 1;
            command2.Parameters["@year"].Value = strYear;
            command2.Parameters["@company_item"].Value = company_item;
            command2.Parameters["@link"].Value = iLink;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            // The Prepare step is sent with an empty @json, before any data is read from the API.
            command2.ExecuteNonQuery();

            // Read once here; the segment, balance and transaction steps all rely on this row
            // order.
            DataTable dtSegmentDef = GetSegmentDef(iEntity, connection);
           
            // Book filter rows (setting_type 0) for this entity, with @link_seq matched against
            // gl_link_id.
            query = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 0 and gl_link_id = @link_seq";

            command.CommandText = query;

            theAdapter.SelectCommand = command;
            DataSet books_filter = new DataSet();

            theAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

            try
            {
                // A failed fill is caught and the run continues; the table is then missing and
                // reading its rows below throws.
                theAdapter.Fill(books_filter, IntegrationOptionsFilterBookField);

            }
            catch (SqlException ex)
            {
                string strErr = ex.Message;

            }
            catch (ArgumentException ex)
            {
                string strErr = ex.Message;

            }
            catch (Exception ex)
            {
                string strErr = ex.Message;

            }

            DataTable dtBookFilter = books_filter.Tables[IntegrationOptionsFilterBookField];
            string strBookFilter = "";
            // Example: rows "Actuals" and "B1" give "Actuals,B1"; any "*" row makes the filter
            // exactly "*" whatever the other rows hold.
            foreach (DataRow theRow1 in dtBookFilter.Rows)
            {
                string theRowValue = theRow1["string_value"].ToString();
                
                if (theRowValue.CompareTo("*")==0)
                {
                    strBookFilter = "*";
                    break;
                }
                if (strBookFilter.Length>0)
                {
                    strBookFilter += ",";
                }

                strBookFilter = strBookFilter + theRowValue;
            }

            // Period filter rows (setting_type 2) are gathered the same way; a "*" row ends the
            // loop and keeps only the values read before it.
            query = "select string_value from gl_integration_settings where entity_id = @garviza_entity_id and setting_type = 2 and gl_link_id = @link_seq";

            command.CommandText = query;

            theAdapter.SelectCommand = command;
            DataSet periods_filter = new DataSet();

            theAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

            try
            {
                theAdapter.Fill(periods_filter,"periods_filter");

            }
            catch (SqlException ex)
            {
                string strErr = ex.Message;

            }
            catch (ArgumentException ex)
            {
                string strErr = ex.Message;

            }
            catch (Exception ex)
            {
                string strErr = ex.Message;

            }

            DataTable dtPeriodsFilter = periods_filter.Tables["periods_filter"];
            string strPeriodsFilter = "";
            foreach (DataRow theRow1 in dtPeriodsFilter.Rows)
            {
                string theRowValue = theRow1["string_value"].ToString();

                if (theRowValue.CompareTo("*") == 0)
                {
                    break;
                }
                if (strPeriodsFilter.Length > 0)
                {
                    strPeriodsFilter += ",";
                }

                strPeriodsFilter = strPeriodsFilter + theRowValue;
            }



            WriteEvent("AccountTypes Start", connection);
            // Called for the JSON it leaves in the shared buffer, which the account-type step
            // below sends; the returned table is not kept.
            GetAccountTypes();

            // Segment labels and account types are written only for link 0.
            if (iLink == 0)
            {
                // Relabelling runs while the -9995 setting reads "0" and ends by replacing that
                // setting row with one holding 1, so later runs skip this block until the row is
                // removed or reset.
                if (segmentsLoaded.CompareTo("0") == 0)
                {
                    // Every segment except segment 0 is reset first, so levels that are no longer
                    // defined stay inactive.
                    query = "update segments set active = 0,natural_account = 0,variable_length = 0,acct_drill_label = 0 where entity_id = @garviza_entity_id and segment_id<>0";

                    command.CommandText = query;

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    command.ExecuteNonQuery();

                    query = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity and segment_id=@seg";
                    SqlCommand segmentCommand = new SqlCommand(query, connection);
                    segmentCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                    segmentCommand.Parameters.Add("@seg", System.Data.SqlDbType.Int);
                    segmentCommand.Parameters.Add("@name", System.Data.SqlDbType.NVarChar, 24);
                    segmentCommand.Parameters.Add("@len", System.Data.SqlDbType.Int);

                    int iSegNum = 1;
                    // Definition row order gives the segment number: the first row updates segment
                    // 1 and so on; the natural-account row also sets natural_account.
                    foreach (DataRow mRow in dtSegmentDef.Rows)
                    {
                        if (Int16.Parse(mRow["is_natural"].ToString()) == 1)
                        {
                            query = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1,natural_account=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        }
                        else
                        {
                            query = "update segments set label=@name,max_length=@len,active=1,acct_drill_label=1 where entity_id=@garviza_entity_id and segment_id=@seg";
                        }

                        segmentCommand.CommandText = query;
                        segmentCommand.Parameters["@garviza_entity_id"].Value = iEntity;
                        segmentCommand.Parameters["@seg"].Value = iSegNum;
                        segmentCommand.Parameters["@name"].Value = mRow["item"].ToString();
                        // info holds the segment length computed in GetSegmentDef and must parse
                        // as an integer.
                        segmentCommand.Parameters["@len"].Value = int.Parse(mRow["info"].ToString());


                        if (connection.State == System.Data.ConnectionState.Closed)
                            connection.Open();

                        segmentCommand.ExecuteNonQuery();

                        iSegNum++;
                        
                    }

                    segmentCommand.CommandText = query = "delete settings where entity_id = @garviza_entity_id and setting = -9995";

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    segmentCommand.ExecuteNonQuery();

                    segmentCommand.CommandText = query = "insert into settings values(@garviza_entity_id,-9995,1,1,'')";

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    segmentCommand.ExecuteNonQuery();
                }


                query = "select @return_val= COUNT(*) from segment01 where entity_id = @garviza_entity_id";

                command.CommandText = query;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                command.ExecuteNonQuery();

                // When segment01 has no rows for the entity, account types with type_id 0 or above
                // are deleted before the new types are loaded.
                if ((int)command.Parameters["@return_val"].Value == 0)
                {
                    query = "delete account_types where entity_id = @garviza_entity_id and type_id>= 0";

                    command.CommandText = query;

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    command.ExecuteNonQuery();
                }


                query = "p_rpt.gl_integration_GBEpicorAPI";

                command2.Parameters["@garviza_entity_id"].Value = iEntity;
                command2.Parameters["@integrate_step"].Value = IntegrateStepAccountTypeLoad;
                if (segLabels.CompareTo("0") == 0)
                {
                    command2.Parameters["@seglabels"].Value = 0;
                }
                else
                {
                    command2.Parameters["@seglabels"].Value = 1;
                }
                command2.Parameters["@user_id"].Value = iUser;
                command2.Parameters["@nat_seg"].Value = 1;
                command2.Parameters["@year"].Value = strYear;
                command2.Parameters["@company_item"].Value = company_item;
                command2.Parameters["@link"].Value = iLink;
                // The buffer still holds the JSON that GetAccountTypes stored above.
                command2.Parameters["@json"].Value = theReturnedJson;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                // An empty payload skips the load step; each load step below follows the same
                // rule.
                if (theReturnedJson.Length>0)
                    command2.ExecuteNonQuery();

                theReturnedJson = "";

                query = "p_rpt.gl_integration_D365BC";

                command2.Parameters["@garviza_entity_id"].Value = iEntity;
                // This step is sent even when no account-type JSON was loaded, with @json still
                // holding the last payload.
                command2.Parameters["@integrate_step"].Value = IntegrateStepAccountTypes;
                if (segLabels.CompareTo("0") == 0)
                {
                    command2.Parameters["@seglabels"].Value = 0;
                }
                else
                {
                    command2.Parameters["@seglabels"].Value = 1;
                }
                command2.Parameters["@user_id"].Value = iUser;
                command2.Parameters["@nat_seg"].Value = 1;
                command2.Parameters["@year"].Value = strYear;
                command2.Parameters["@company_item"].Value = company_item;
                command2.Parameters["@link"].Value = iLink;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                command2.ExecuteNonQuery();
            }
            WriteEvent("AccountTypes End, Segment start" , connection);

            theReturnedJson = "";

            // iSeg counts definition rows and is sent as the step number, so segment N is loaded
            // with @integrate_step N.
            Int32 iSeg = 1;
            if (bRefreshMeta)
            {
                foreach (DataRow theRow1 in dtSegmentDef.Rows)
                {

                    string theRefCode = theRow1["glref_code"].ToString();

                    // For the reference row glref_code is set, so GetSegments returns reference
                    // codes instead of glsegN codes.
                    string returnedJson = GetSegments(iSeg, theRefCode, iRefresh, dt_last_meta_run);

                    query = "p_rpt.gl_integration_GBEpicorAPI";

                    command2.Parameters["@garviza_entity_id"].Value = iEntity;
                    command2.Parameters["@integrate_step"].Value = iSeg;
                    if (segLabels.CompareTo("0") == 0)
                    {
                        command2.Parameters["@seglabels"].Value = 0;
                    }
                    else
                    {
                        command2.Parameters["@seglabels"].Value = 1;
                    }
                    command2.Parameters["@user_id"].Value = iUser;
                    command2.Parameters["@nat_seg"].Value = 1;
                    command2.Parameters["@year"].Value = strYear;
                    command2.Parameters["@company_item"].Value = company_item;
                    command2.Parameters["@link"].Value = iLink;
                    command2.Parameters["@json"].Value = returnedJson;

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    if (returnedJson.Length > 0)
                        command2.ExecuteNonQuery();


                    iSeg++;
                }

                query = "p_rpt.gl_integration_D365BC";

                command2.Parameters["@garviza_entity_id"].Value = iEntity;
                // After the per-segment loads, a single Segments step is sent.
                command2.Parameters["@integrate_step"].Value = IntegrateStepSegments;
                if (segLabels.CompareTo("0") == 0)
                {
                    command2.Parameters["@seglabels"].Value = 0;
                }
                else
                {
                    command2.Parameters["@seglabels"].Value = 1;
                }
                command2.Parameters["@user_id"].Value = iUser;
                command2.Parameters["@nat_seg"].Value = 1;
                command2.Parameters["@year"].Value = strYear;
                command2.Parameters["@company_item"].Value = company_item;
                command2.Parameters["@link"].Value = iLink;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                command2.ExecuteNonQuery();

            }

            if (bRefreshMeta)
            {
                WriteEvent("Segments End, FullAccount Start" , connection);


                theReturnedJson = "";
                // GetFullAccounts returns its JSON directly; it is put in the shared buffer only
                // to pass it to @json.
                theReturnedJson = GetFullAccounts(iRefresh, dt_last_meta_run);

                query = "p_rpt.gl_integration_GBEpicorAPI";

                command2.Parameters["@garviza_entity_id"].Value = iEntity;
                command2.Parameters["@integrate_step"].Value = IntegrateFullAccountLoad;
                if (segLabels.CompareTo("0") == 0)
                {
                    command2.Parameters["@seglabels"].Value = 0;
                }
                else
                {
                    command2.Parameters["@seglabels"].Value = 1;
                }
                command2.Parameters["@user_id"].Value = iUser;
                command2.Parameters["@nat_seg"].Value = 1;
                command2.Parameters["@year"].Value = strYear;
                command2.Parameters["@company_item"].Value = company_item;
                command2.Parameters["@link"].Value = iLink;
                command2.Parameters["@json"].Value = theReturnedJson;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                if (theReturnedJson.Length>0)
                    command2.ExecuteNonQuery();

                theReturnedJson = "";

                WriteEvent("Full Account End, Calendar start" , connection);
            }

            // The calendar is fetched on every run, even without a metadata refresh, because the
            // books, balance and transaction queries need the renumbering below.
            DataTable dtCalendar=GetCalendar();


            // command3 serves the staging insert text and the gl_year update; its parameters are
            // added once and filled per row.
            SqlCommand command3 = new SqlCommand(query, connection);
            command3.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            command3.Parameters.Add("@user", System.Data.SqlDbType.Int);
            command3.Parameters.Add("@name", System.Data.SqlDbType.NVarChar, 80);
            command3.Parameters.Add("@year", System.Data.SqlDbType.Int);
            command3.Parameters.Add("@period", System.Data.SqlDbType.Int);
            command3.Parameters.Add("@start", System.Data.SqlDbType.DateTime);
            command3.Parameters.Add("@enddate", System.Data.SqlDbType.DateTime);

            Int32 iPeriod = 1;

            Boolean is_first_period = false;

            Int32 iFiscalYear = 0;
            Int32 current_fyear = 0;
            Int32 current_fperiod = -1;

            // Sends the JSON stored by GetCalendar, only when metadata is refreshed.
            if (bRefreshMeta)
            {
                query = "p_rpt.gl_integration_GBEpicorAPI";

                command2.Parameters["@garviza_entity_id"].Value = iEntity;
                command2.Parameters["@integrate_step"].Value = IntegrateStepLoadCalendar;
                if (segLabels.CompareTo("0") == 0)
                {
                    command2.Parameters["@seglabels"].Value = 0;
                }
                else
                {
                    command2.Parameters["@seglabels"].Value = 1;
                }
                command2.Parameters["@user_id"].Value = iUser;
                command2.Parameters["@nat_seg"].Value = 1;
                command2.Parameters["@year"].Value = strYear;
                command2.Parameters["@company_item"].Value = company_item;
                command2.Parameters["@link"].Value = iLink;
                command2.Parameters["@json"].Value = theReturnedJson;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                if (theReturnedJson.Length > 0)
                    command2.ExecuteNonQuery();

                theReturnedJson = "";
            }

            // Renumbers the periods in start-date order: a row with period_type 1001 opens a
            // fiscal year named after its start year, plus one when it does not start in January,
            // and becomes period 1; following rows count up. Example: a year starting in July of
            // year Y is fiscal year Y+1, July is period 1 and the next June period 12. Rows before
            // the first such row keep fiscal year 0 and are numbered from 1.
            foreach (DataRow theRow1 in dtCalendar.Rows)
            {

                command3.CommandText = query = "insert into p_rpt.gl_calendar_staging values(@garviza_entity_id,@year,@period,@start,@enddate,@name,@user)";

                if (theRow1["period_type"].ToString().CompareTo("1001") == 0)
                {
                    is_first_period = true;
                }
                else
                {
                    is_first_period = false;
                }

                DateTime begin = (DateTime)theRow1["period_start_date"];

                if (is_first_period)
                {
                    iPeriod = 0;
                    iFiscalYear = begin.Year;
                    if (begin.Month != 1)
                    {
                        iFiscalYear++;
                    }
                    command3.Parameters["@user"].Value = iUser;
                    command3.Parameters["@garviza_entity_id"].Value = iEntity;
                    command3.Parameters["@name"].Value = "Beginning Balance " + iFiscalYear.ToString();
                    command3.Parameters["@year"].Value = iFiscalYear;
                    command3.Parameters["@period"].Value = iPeriod;
                    command3.Parameters["@start"].Value = begin;
                    command3.Parameters["@enddate"].Value = begin.AddDays(-1);

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    iPeriod++;
                }

                // The current period is kept in the renumbered terms for the gl_year update below.
                if (theRow1["current_period"].ToString().CompareTo("1") == 0)
                {
                    current_fyear = iFiscalYear;
                    current_fperiod = iPeriod;
                }

                theRow1.BeginEdit();
                theRow1["fiscal_year"] = iFiscalYear;
                theRow1["fiscal_period"] = iPeriod;
                theRow1.EndEdit();
                // AcceptChanges marks the edited values as the rows' current, unchanged state.
                theRow1.AcceptChanges();

                iPeriod++;

            }
            
            if (bRefreshMeta)
            {
                query = "p_rpt.gl_integration_GBEpicorAPI";

                command2.Parameters["@garviza_entity_id"].Value = iEntity;
                command2.Parameters["@integrate_step"].Value = IntegrateStepCalendar;
                if (segLabels.CompareTo("0") == 0)
                {
                    command2.Parameters["@seglabels"].Value = 0;
                }
                else
                {
                    command2.Parameters["@seglabels"].Value = 1;
                }
                command2.Parameters["@user_id"].Value = iUser;
                command2.Parameters["@nat_seg"].Value = 1;
                command2.Parameters["@year"].Value = strYear;
                command2.Parameters["@company_item"].Value = company_item;
                command2.Parameters["@link"].Value = iLink;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                command2.ExecuteNonQuery();

                if (iLink == 0)
                {
                    // The update runs only when a current period was found; both values are
                    // integers, so concatenating them keeps the SQL a plain numeric update.
                    if (current_fyear != 0 && current_fperiod != -1)
                    {
                        command3.CommandText = query = "update gl_year set current_period = " + current_fperiod.ToString() + " where entity_id=" + iEntity.ToString() + " and fiscal_year=" + current_fyear.ToString();

                        if (connection.State == System.Data.ConnectionState.Closed)
                            connection.Open();

                        command3.ExecuteNonQuery();
                    }
                }
            }

            

            WriteEvent("Calendar End, Books start" , connection);

            // Called for the JSON it stores in the shared buffer, which the book-code step sends;
            // it uses the renumbered calendar to find period 1 of strYear.
            GetBooks(strYear, dtCalendar);
            
            if (bRefreshMeta)
            {

                try
                {
                    query = "p_rpt.gl_integration_GBEpicorAPI";

                    command2.Parameters["@garviza_entity_id"].Value = iEntity;
                    command2.Parameters["@integrate_step"].Value = IntegrateStepBookCodeLoad;
                    if (segLabels.CompareTo("0") == 0)
                    {
                        command2.Parameters["@seglabels"].Value = 0;
                    }
                    else
                    {
                        command2.Parameters["@seglabels"].Value = 1;
                    }
                    command2.Parameters["@user_id"].Value = iUser;
                    command2.Parameters["@nat_seg"].Value = 1;
                    command2.Parameters["@year"].Value = strYear;
                    command2.Parameters["@company_item"].Value = company_item;
                    command2.Parameters["@link"].Value = iLink;
                    command2.Parameters["@json"].Value = theReturnedJson;

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    if (theReturnedJson.Length > 0)
                        command2.ExecuteNonQuery();

                    theReturnedJson = "";

                    // The Books step follows the code load and reuses the same parameter values.
                    command2.Parameters["@integrate_step"].Value = IntegrateStepBooks;

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    command2.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    // A failure in either book step is logged to events, with the company code as
                    // feature, and the run continues with currencies.
                    string strSQL = "";
                    strSQL = ex.Message;



                    SqlDataAdapter theAdapter1 = new SqlDataAdapter();

                    SqlCommand command5 = new SqlCommand("insert into events(entity_id,user_id,command_string,error_string,feature) "
                    + "values(@entity_id,@user_id,@command_string,@error_string,@feature)", connection);
                    command5.Parameters.Add("@entity_id", System.Data.SqlDbType.Int);
                    command5.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                    command5.Parameters.Add("@command_string", System.Data.SqlDbType.NVarChar, 2000);
                    command5.Parameters.Add("@error_string", System.Data.SqlDbType.NVarChar, 2000);
                    command5.Parameters.Add("@feature", System.Data.SqlDbType.NVarChar, 50);

                    int iRow1 = 0;
                    command5.Parameters["@entity_id"].Value = iRow1;
                    command5.Parameters["@user_id"].Value = iRow1;
                    command5.Parameters["@command_string"].Value = new System.Data.SqlTypes.SqlString(theReturnedJson);
                    command5.Parameters["@error_string"].Value = new System.Data.SqlTypes.SqlString(strSQL);
                    command5.Parameters["@feature"].Value = theCompanyCode;

                    theAdapter1.InsertCommand = command5;
                    theAdapter1.InsertCommand.Connection = connection;
                    if (theAdapter1.InsertCommand.Connection.State != ConnectionState.Open)
                        theAdapter1.InsertCommand.Connection.Open();

                    iRow1 = iRow1 + theAdapter1.InsertCommand.ExecuteNonQuery();

                    theAdapter1.InsertCommand.Connection.Close();


                }


            }

            WriteEvent("Books end, currency start" , connection);

            if (bRefreshMeta)
            {

                // Currencies are written row by row into the staging table and then processed by a
                // single Currency step.
                DataTable dt1 = GetCurrencies();


                SqlCommand currencyCommand = new SqlCommand(query, connection);
                currencyCommand.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
                currencyCommand.Parameters.Add("@user", System.Data.SqlDbType.Int);
                currencyCommand.Parameters.Add("@code", System.Data.SqlDbType.NVarChar, 10);
                currencyCommand.Parameters.Add("@label", System.Data.SqlDbType.NVarChar, 80);
                currencyCommand.Parameters.Add("@symbol", System.Data.SqlDbType.NVarChar, 2);
                currencyCommand.Parameters.Add("@currency_unit", System.Data.SqlDbType.Int);
                currencyCommand.Parameters.Add("@defcur", System.Data.SqlDbType.SmallInt);

                Int32 iUnit = 2;

                currencyCommand.CommandText = query = "insert into p_rpt.gl_currency_staging values(@garviza_entity_id,@code,@label,@symbol,@currency_unit,@defcur,@user)";



                foreach (DataRow theRow1 in dt1.Rows)
                {

                    currencyCommand.Parameters["@user"].Value = iUser;
                    currencyCommand.Parameters["@garviza_entity_id"].Value = iEntity;
                    currencyCommand.Parameters["@code"].Value = theRow1["code"].ToString();
                    currencyCommand.Parameters["@label"].Value = theRow1["displayName"].ToString();
                    currencyCommand.Parameters["@symbol"].Value = theRow1["curr_symbol"].ToString();
                    // The text before any ':' is parsed as the decimal places, so "2" and "2:x"
                    // both give 2, and an empty value gives 0.
                    string theC = theRow1["amountDecimalPlaces"].ToString();
                    if (theC.Length == 0)
                    {
                        iUnit = 0;
                    }
                    else
                    {
                        iUnit = int.Parse(theC.Split(':')[0].ToString());
                    }
                    currencyCommand.Parameters["@currency_unit"].Value = iUnit;
                    // def_cur is 1 only for the home currency.
                    currencyCommand.Parameters["@defcur"].Value = int.Parse(theRow1["def_cur"].ToString());

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    currencyCommand.ExecuteNonQuery();


                }

                query = "p_rpt.gl_integration_GBEpicorAPI";

                command2.Parameters["@garviza_entity_id"].Value = iEntity;
                command2.Parameters["@integrate_step"].Value = IntegrateStepCurrency;
                if (segLabels.CompareTo("0") == 0)
                {
                    command2.Parameters["@seglabels"].Value = 0;
                }
                else
                {
                    command2.Parameters["@seglabels"].Value = 1;
                }
                command2.Parameters["@user_id"].Value = iUser;
                command2.Parameters["@nat_seg"].Value = 1;
                command2.Parameters["@year"].Value = strYear;
                command2.Parameters["@company_item"].Value = company_item;
                command2.Parameters["@link"].Value = iLink;

                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();

                command2.ExecuteNonQuery();


            }

            WriteEvent("Currency end, Trans fields start" , connection);

            query = "p_rpt.gl_integration_GBEpicorAPI";

            command2.Parameters["@garviza_entity_id"].Value = iEntity;
            // The transaction detail fields step runs on every run, with no new payload.
            command2.Parameters["@integrate_step"].Value = IntegrateStepTransactionDetailFields;
            if (segLabels.CompareTo("0") == 0)
            {
                command2.Parameters["@seglabels"].Value = 0;
            }
            else
            {
                command2.Parameters["@seglabels"].Value = 1;
            }
            command2.Parameters["@user_id"].Value = iUser;
            command2.Parameters["@nat_seg"].Value = 1;
            command2.Parameters["@year"].Value = strYear;
            command2.Parameters["@company_item"].Value = company_item;
            command2.Parameters["@link"].Value = iLink;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            command2.ExecuteNonQuery();

            // Default segment items and book codes are read into dsDefaultSegs; a failed fill is
            // caught and the run goes on.
            query = "select isnull(default_item,-1) item,nullif(default_code, '') code from segments where entity_id = @garviza_entity_id";

            SqlCommand command4 = new SqlCommand(query, connection);
            command4.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            command4.Parameters["@garviza_entity_id"].Value = iEntity;

            theAdapter.SelectCommand = command4;
            DataSet dsDefaultSegs = new DataSet();

            theAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

            try
            {
                theAdapter.Fill(dsDefaultSegs, "seg_defaults");
                theAdapter.SelectCommand.CommandText = "select book_code_id item,label code from book_codes where entity_id=@garviza_entity_id";
                theAdapter.Fill(dsDefaultSegs, "books");


            }
            catch (SqlException ex)
            {
                string strErr = ex.Message;

            }
            catch (ArgumentException ex)
            {
                string strErr = ex.Message;

            }
            catch (Exception ex)
            {
                string strErr = ex.Message;

            }

            Boolean bPosted=false;
            // Actuals are loaded when the book filter is "*" or mentions Actuals; Contains matches
            // the text anywhere in the list.
            if (strBookFilter.CompareTo("*")==0 || strBookFilter.Contains("Actuals"))
            {
                bPosted = true;
            }
            // Each filter entry becomes one budget pass per year: "*" becomes an empty code
            // meaning all budgets, and an empty filter splits into one empty entry with the same
            // effect.
            string[] budget_books = strBookFilter.Split(',');

            foreach (string strYear1 in years)
            {

                // Posted and unposted lines go with the transaction step, opening balances with
                // the beginning-balance step and glbal period changes with the period-balance
                // step.
                if (bPosted)
                {
                    WriteEvent("Start Get Posted " + strYear1, connection);
                    string returnedJson1 = GetPostedTransactions(dtSegmentDef, dtCalendar, strYear1, dt_last_run_date,iRefresh,connection);
                    WriteEvent("Start Get unPosted " + strYear1, connection);
                    string returnedJson2 = GetUnPostedTransactions(dtSegmentDef, dtCalendar, strYear1, dt_last_run_date, iRefresh, connection);
                    WriteEvent("Start Get Begin Bal" + strYear1, connection);
                    string returnedJson3 = GetBeginningBalances(dtSegmentDef, dtCalendar, strYear1, dt_last_run_date, iRefresh, connection);
                    WriteEvent("Start Get Period bal " + strYear1, connection);
                    string returnedJson4 = GetPeriodBalances(dtSegmentDef, dtCalendar, strYear1, dt_last_run_date, iRefresh, connection);

                    query = "p_rpt.gl_integration_GBEpicorAPI";

                    command2.Parameters["@garviza_entity_id"].Value = iEntity;
                    command2.Parameters["@integrate_step"].Value = IntegrateStepTransactionData;
                    if (segLabels.CompareTo("0") == 0)
                    {
                        command2.Parameters["@seglabels"].Value = 0;
                    }
                    else
                    {
                        command2.Parameters["@seglabels"].Value = 1;
                    }
                    command2.Parameters["@user_id"].Value = iUser;
                    command2.Parameters["@nat_seg"].Value = 1;
                    // @year carries the whole strYear argument, not the year of the current pass.
                    command2.Parameters["@year"].Value = strYear;
                    command2.Parameters["@company_item"].Value = company_item;
                    command2.Parameters["@link"].Value = iLink;
                    command2.Parameters["@json"].Value = returnedJson1;

                    WriteEvent("Write posted " + strYear1, connection);

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    if (returnedJson1.Length > 0)
                        command2.ExecuteNonQuery();

                    command2.Parameters["@json"].Value = returnedJson2;

                    WriteEvent("Write unPosted " + strYear1, connection);

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    if (returnedJson2.Length > 0)
                        command2.ExecuteNonQuery();

                    command2.Parameters["@json"].Value = returnedJson3;
                    command2.Parameters["@integrate_step"].Value = IntegrateStepBeginningBalance;

                    WriteEvent("Write BBal " + strYear1, connection);

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    if (returnedJson3.Length > 0)
                        command2.ExecuteNonQuery();

                    command2.Parameters["@json"].Value = returnedJson4;
                    command2.Parameters["@integrate_step"].Value = IntegrateStepPeriodBalanceLoad;

                    WriteEvent("Write earn bal " + strYear1, connection);

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    if (returnedJson4.Length > 0)
                        command2.ExecuteNonQuery();

                    // Incremental posted, unposted and period-balance reads do not depend on the
                    // year, so an incremental run fetches actuals, including beginning balances,
                    // only in the first pass; a full refresh fetches them for every year.
                    if (iRefresh == 0)
                    {
                        bPosted = false;
                    }

                }

                foreach (string strBudget in budget_books)
                {
                    string strSelected = strBudget;
                    if (strSelected.CompareTo("*")==0)
                    {
                        strSelected = "";
                    }

                    WriteEvent("begin budgets " + strSelected, connection);

                    // The budget query receives the year of this pass, so each year reads from the
                    // start of its own period 1.
                    string returnedJson5 = GetBudgetBalances(dtSegmentDef, dtCalendar, strYear1, dt_last_run_date, iRefresh, strSelected, connection);

                    query = "p_rpt.gl_integration_GBEpicorAPI";

                    command2.Parameters["@garviza_entity_id"].Value = iEntity;
                    command2.Parameters["@integrate_step"].Value = IntegrateStepBudgetData;
                    if (segLabels.CompareTo("0") == 0)
                    {
                        command2.Parameters["@seglabels"].Value = 0;
                    }
                    else
                    {
                        command2.Parameters["@seglabels"].Value = 1;
                    }
                    command2.Parameters["@user_id"].Value = iUser;
                    command2.Parameters["@nat_seg"].Value = 1;
                    command2.Parameters["@year"].Value = strYear;
                    command2.Parameters["@company_item"].Value = company_item;
                    command2.Parameters["@link"].Value = iLink;
                    command2.Parameters["@json"].Value = returnedJson5;

                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    if (returnedJson5.Length > 0)
                        command2.ExecuteNonQuery();

                    WriteEvent("End budgets " + strSelected, connection);

                }
                
                
            }

            WriteEvent("Process Data Start", connection);

            // Only @integrate_step changes here; the other parameters, @json included, keep the
            // values of the last step sent.
            command2.Parameters["@integrate_step"].Value = IntegrateStepData;
            
            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            command2.ExecuteNonQuery();

            WriteEvent("Process Data End", connection);

            // iOK still holds the entity count from the first query.
            return iOK;
        }


        
        /// <summary>
        /// Loads the link's API address, control database, credentials and company code into the
        /// instance fields, then asks the API for that company's database name. With iLookupType 2
        /// the link is read directly from gl_link by id, no company code is set and no company
        /// lookup is made. Returns false only when the entity count query yields -1.
        /// </summary>
        public Boolean Configure(Int32 iEntity, Int32 iLink,Int32 iLookupType, SqlConnection connection)
        {

            string query;

            query = "select @return_val=COUNT(*) from entities where entity_id=@garviza_entity_id";
            SqlCommand command = new SqlCommand(query, connection);
            command.Parameters.Add("@garviza_entity_id", System.Data.SqlDbType.Int);
            command.Parameters["@garviza_entity_id"].Value = iEntity;
            command.Parameters.Add("@return_val", System.Data.SqlDbType.Int);
            command.Parameters["@return_val"].Direction = System.Data.ParameterDirection.Output;

            command.CommandText = query;
            command.CommandType = CommandType.Text;

            command.CommandTimeout = 0;

            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            command.ExecuteNonQuery();

            if ((int)command.Parameters["@return_val"].Value == -1)
            {
                return false;
            }

            if (iLookupType != 2)
            {

                query = "select @gl_api_server=g.gl_db_server,@gl_dbname=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky,@gl_company_code=l.gl_entity_code from entities e inner join entity_gl_link l on e.entity_id = l.entity_id inner join gl_link g on l.gl_link_id = g.gl_link_id where e.entity_id = @garviza_entity_id and e.is_gl_linked = 1 and l.sequence = @link_seq";
            }
            else
            {
                // In this branch iLink is matched against gl_link_id rather than a link sequence,
                // and the link must have the integration installed.
                query = "select @gl_api_server=g.gl_db_server,@gl_dbname=g.gl_db_name,@gl_uid=gl_uid,@gl_key=gl_uky from gl_link g where g.integration_installed = 1 and g.gl_link_id= @link_seq";
                
            }
            
            command.CommandText = query;

            command.Parameters.Add("@link_seq", System.Data.SqlDbType.Int);
            command.Parameters["@link_seq"].Value = iLink;

            command.Parameters.Add("@gl_dbname", System.Data.SqlDbType.NVarChar, 250);
            command.Parameters["@gl_dbname"].Direction = System.Data.ParameterDirection.Output;

            command.Parameters.Add("@gl_api_server", System.Data.SqlDbType.NVarChar, 250);
            command.Parameters["@gl_api_server"].Direction = System.Data.ParameterDirection.Output;

            command.Parameters.Add("@gl_uid", System.Data.SqlDbType.NVarChar, -1);
            command.Parameters["@gl_uid"].Direction = System.Data.ParameterDirection.Output;

            command.Parameters.Add("@gl_key", System.Data.SqlDbType.NVarChar, -1);
            command.Parameters["@gl_key"].Direction = System.Data.ParameterDirection.Output;

            command.Parameters.Add("@gl_company_code", System.Data.SqlDbType.NVarChar, 50);
            command.Parameters["@gl_company_code"].Direction = System.Data.ParameterDirection.Output;


            if (connection.State == System.Data.ConnectionState.Closed)
                connection.Open();

            command.ExecuteNonQuery();

            string apiServerName = command.Parameters["@gl_api_server"].Value.ToString();

            // A trailing backslash is dropped and a slash added when missing, so "server/api\" and
            // "server/api" both become "server/api/".
            if (apiServerName.Substring(apiServerName.Length - 1, 1).CompareTo("\\") == 0)
            {
                apiServerName = apiServerName.Substring(0, apiServerName.Length - 1);
            }

            if (apiServerName.Length == 0 || apiServerName.Substring(apiServerName.Length - 1, 1).CompareTo("/") != 0)
            {
                apiServerName = apiServerName + "/";
            }

            string theDB = command.Parameters["@gl_dbname"].Value.ToString();


            // Reset first, so lookup type 2 leaves the company code empty.
            theCompanyCode = "";
            if (iLookupType != 2)
            {
                theCompanyCode = command.Parameters["@gl_company_code"].Value.ToString();
            }

            string theUn = command.Parameters["@gl_uid"].Value.ToString();
            string theK = command.Parameters["@gl_key"].Value.ToString();

            // UnMask receives each stored value and a buffer with a capacity of 5000 characters;
            // the buffer contents become the user name and the access key.
            StringBuilder theString = new StringBuilder("", 5000);
            NativeMethods.UnMask(theUn, theString, 5000);

            StringBuilder theString1 = new StringBuilder("", 5000);
            NativeMethods.UnMask(theK, theString1, 5000);

            // These fields are set before the company lookup below because GetWebResponse needs
            // them for that call.
            theControlDatabase = theDB;
            theAPIServerName = apiServerName;
            theUserName = theString.ToString();
            theAccessKey = theString1.ToString();


            if (iLookupType != 2)
            {
                string query1;
                // Quotes in the company code are doubled so the value stays inside its literal.
                query1 = "select company_code, description, db_name from ewcomp where company_code='" + theCompanyCode.Replace("'", "''") + "'";

                StreamReader streamReader = new StreamReader(GetWebResponse(query1, theControlDatabase).GetResponseStream());

                var content1 = streamReader.ReadToEnd().ToString();
                streamReader.Close();

                content1 = PrepareResult(content1);

                var JsonData1 = JsonConvert.DeserializeObject(content1);
                JObject obj1 = (JObject)JsonData1;
                var returnedJson1 = obj1["value"].ToString();

                // If several rows come back the last db_name is kept; if none come back
                // theCompanyDatabase keeps its previous value.
                foreach (JObject S1 in JArray.Parse(returnedJson1.ToString()))
                {
                    JObject qt1 = (JObject)S1;

                    var theMeta1 = JsonConvert.DeserializeObject<GBEpicorCompany>(qt1.ToString());

                    theCompanyDatabase = theMeta1.db_name;
                }
            }

            return true;

        }

        /// <summary>
        /// Rewrites the API reply into a shape callers can index: the QueryResult object is
        /// replaced by the string "Row" and a sibling value array, whether the reply held one row
        /// or several. A reply with a null QueryResult becomes an empty string.
        /// </summary>
        public string PrepareResult(string theString)
        {
            // Array case: {"QueryResult":{"Row":[{"a":1}]}} becomes
            // {"QueryResult":"Row","value":[{"a":1}]}} here, and the else branch then turns the
            // closing "}]}}" into "}]}".
            string result1 = theString.Replace("{\"QueryResult\":{\"Row\":[{", "{\"QueryResult\":\"Row\",\"value\":[{");
            if (result1.CompareTo(theString) == 0)
            {
                // Single-row case, when the first replace changed nothing:
                // {"QueryResult":{"Row":{"a":1}}} becomes {"QueryResult":"Row","value":[{"a":1}}}
                // and the next replace turns "}}}" into "}]}", closing the new array.
                result1 = theString.Replace("{\"QueryResult\":{\"Row\":{", "{\"QueryResult\":\"Row\",\"value\":[{");
                result1 = result1.Replace("}}}", "}]}");
            }
            else
            {
                result1 = result1.Replace("}]}}", "}]}");
            }


            // A null result matches neither pattern above and is turned into an empty string,
            // which the callers that check Length treat as no data.
            result1 = result1.Replace("{\"QueryResult\":null}", "");

            return result1;
        }

        public void WriteEvent(String strVal, SqlConnection connection)
        {
        }


    }
}
