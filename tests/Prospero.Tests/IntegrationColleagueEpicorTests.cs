/*
 * Drives the GL integration end to end for three connectors. Each test writes a connector's JSON
 * files into a data folder, which the ERP process started in the constructor serves. It then
 * creates a link, links entity 0 through the in-process service, lists the link's items and runs
 * Integrate. Results are checked by querying the test's own database: segment tables, posted
 * figures, transactions, the calendar, events and activities. The company helpers can be called
 * again partway through a test to rewrite the files, so a second Integrate shows a changed amount
 * replacing the first. Figure reads figureYear, so that field must match the year the
 * Epicor7Company helper wrote.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using static Prospero.Tests.IntegrationTests;

namespace Prospero.Tests
{
	// GL integration through the Colleague, Colleague Ethos and Epicor 7 connectors: the web
	// methods in-process on a fresh database, against the ERP stand-in (stubs/erp) started on a free
	// port over a data folder written here.
	[Collection("Database")]
	public sealed class IntegrationColleagueEpicorTests : IDisposable
	{
		/// <summary>
		/// The in-process service every test calls. FreshService builds it over a new database
		/// whose name comes back in database, and Sql and Figure both query that database.
		/// </summary>
		private readonly DalsaNex.DalsaNex service;
		private readonly string database;
		/// <summary>
		/// The folder the ERP process reads. Write puts each connector's files here, so a helper
		/// call between two Integrate runs changes what the next run reads.
		/// </summary>
		private readonly string data = IntegrationTests.DataFolder();
		/// <summary>
		/// Started for each test instance and handed back to StopErp together with the data folder
		/// in Dispose.
		/// </summary>
		private readonly Process erp;
		/// <summary>
		/// Base address the process answers on. Each link's server and token addresses are built by
		/// appending a connector path to it directly.
		/// </summary>
		private readonly string erpUrl;

		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own database, data
		/// folder and ERP process. The Database collection keeps these tests from running in
		/// parallel with other tests in that collection.
		/// </summary>
		public IntegrationColleagueEpicorTests()
		{
			service = IntegrationTests.FreshService(out database);
			erp = IntegrationTests.StartErp(data, out erpUrl);
		}

		public void Dispose()
		{
			// xUnit calls Dispose after each test, including a failing one, so no ERP process
			// outlives its test.
			IntegrationTests.StopErp(erp, data);
		}

		// Colleague: a college's fund accounting in the saved exports; its fixed company, books and
		// segments, the fiscal years of its export, and an integration that brings the four
		// segments' values, the balances and budgets, and the transactions; a changed balance
		// arrives with the next run.
		[Fact]
		public void IntegrateColleague()
		{
			ColleagueCompany(1200m);
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			// In these tests the second argument of GetGLItems selects the list: 2 with the link
			// gives the companies, and 3, 0 and 1 with link 0 give the years, books and segments.
			// Those later calls come only after LinkEntity has tied entity 0 to a company.
			int link = CreateLink(admin, "gl_integration_ECLGAPI", "College", erpUrl + "colleague", erpUrl + "colleague/token", "reader", "pass", "prospero", "s3cret");
			Assert.Equal("Zalsatia", service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0]["item"]);
			LinkEntity(admin, link, "Zalsatia");
			Assert.Equal(new object[] { "2024" }, Column(service.GetGLItems(admin, 3, 0).Tables["gl_items_list"], "item"));
			Assert.Equal(new object[] { "ACTUAL", "BUDGET.ORIGINAL" }, Column(service.GetGLItems(admin, 0, 0).Tables["gl_items_list"], "item"));
			Assert.Equal(new object[] { "Fund", "Department", "Object", "Special" }, Column(service.GetGLItems(admin, 1, 0).Tables["gl_items_list"], "item"));

			// A return of 0 is a successful run; the assertions below then read what it stored.
			Assert.Equal(0, service.Integrate(admin, Options("Zalsatia", "2024")));
			Assert.Equal(new object[] { "10", "20" }, Column(Sql("select code from segment01 where entity_id=0 order by code"), "code"));
			Assert.Equal("Object", Sql("select label from segments where entity_id=0 and segment_id=3").Rows[0][0]);
			// Single throws unless exactly one segment is flagged natural_account, and that
			// segment must be segment 3, which carries object codes such as 51000.
			Assert.Equal(3, Convert.ToInt32(Sql("select segment_id from segments where entity_id=0 and natural_account=1").Rows.Cast<DataRow>().Single()[0]));
			// The period 1 balance row debits 1200 and credits 0, so the figure is 1200. The
			// period 2 row credits 5000, giving -5000. The 2023 row's credit of 9 belongs to
			// another year and shows in no 2024 figure.
			Assert.Equal(1200m, Figure("ACTUAL", 1, "10", "100000", "51000"));
			Assert.Equal(-5000m, Figure("ACTUAL", 2, "20", "200000", "40000"));
			// Period 0 holds the beginning balance of 300, kept apart from period 1's 1200.
			Assert.Equal(300m, Figure("ACTUAL", 0, "10", "100000", "51000"));
			Assert.Equal(1300m, Figure("BUDGET.ORIGINAL", 3, "10", "100000", "51000"));
			// The fiscal year starting 2023-07-01 makes the first calendar period end on
			// 2023-07-31.
			Assert.Equal(new DateTime(2023, 7, 31), service.GetCalendar(admin).Tables["calendar"].Rows[0]["end_date"]);
			// Joining on seg03_id ties each transaction line to its object code. Ordered by
			// amount, the 1200 credit on 40000 comes first as -1200, so row 1 is the debit on
			// 51000.
			DataTable lines = Sql("select t.amount,s.code from gl_transactions t inner join segment03 s on s.item_id=t.seg03_id where t.entity_id=0 and t.integration_id='ECLG' order by t.amount");
			Assert.Equal(new object[] { -1200m, 1200m }, Column(lines, "amount"));
			Assert.Equal("51000", lines.Rows[1]["code"]);

			// Rewriting the files with 1250 and running again must replace period 1's figure
			// rather than add to it: 1250, not 2450.
			ColleagueCompany(1250m);
			Assert.Equal(0, service.Integrate(admin, Options("Zalsatia", "2024")));
			Assert.Equal(1250m, Figure("ACTUAL", 1, "10", "100000", "51000"));
		}

		// Colleague Ethos: a college in the Ethos API; its employer, fiscal years, books and
		// accounting string components, and an integration that brings the subcomponent values,
		// the calendar and the year's ledger activities as figures and transactions; a changed
		// activity arrives with the next run.
		[Fact]
		public void IntegrateColleagueEthos()
		{
			EthosCompany(1200m);
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			// This link leaves the user, password and client id empty; only the key goes in the
			// secret slot.
			int link = CreateLink(admin, "gl_integration_VelvavanEthos", "Ethos", erpUrl + "ethos/", erpUrl + "ethos/auth", "", "", "", "ethos-key");
			// For this connector the company list is checked on its info column, which holds the
			// employer title, while the company later linked is the code ZC.
			Assert.Equal("Zalsatia College", service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0]["info"]);
			LinkEntity(admin, link, "ZC");
			Assert.Equal(new object[] { "2024" }, Column(service.GetGLItems(admin, 3, 0).Tables["gl_items_list"], "item"));
			// The general-ledger file lists its components out of order, with starts at 10, 1 and
			// 4. The segments come out uppercased and ordered by start position: Fund at 1, Unit
			// at 4, Object at 10.
			Assert.Equal(new object[] { "FUND", "UNIT", "OBJECT" }, Column(service.GetGLItems(admin, 1, 0).Tables["gl_items_list"], "item"));

			Assert.Equal(0, service.Integrate(admin, Options("ZC", "2024")));
			// Both object values, 11000 and 51000, land in segment03, and segment 3 is the natural
			// account.
			Assert.Equal(new object[] { "11000", "51000" }, Column(Sql("select code from segment03 where entity_id=0 order by code"), "code"));
			Assert.Equal(1, Convert.ToInt32(Sql("select natural_account from segments where entity_id=0 and segment_id=3").Rows[0][0]));
			// The string 10-100000-51000 splits by position: Fund takes 2 characters from 1
			// ("10"), Unit takes 6 from 4 ("100000") and Object takes 5 from 10 ("51000").
			Assert.Equal(1200m, Figure("ACTUAL", 1, "10", "100000", "51000"));
			// a1 debits 51000 and a2 credits 11000 by the same amount in July, period 1, so the
			// two figures are 1200 and -1200.
			Assert.Equal(-1200m, Figure("ACTUAL", 1, "10", "100000", "11000"));
			// Twelve monthly periods from 2023-07-01 make row 11, period 12, end on 2024-06-30.
			Assert.Equal(new DateTime(2024, 6, 30), service.GetCalendar(admin).Tables["calendar"].Rows[11]["end_date"]);
			// Only a1 and a2 become transactions; a3 carries another fiscal year id, and its 99
			// appears nowhere.
			Assert.Equal(2, Sql("select * from gl_transactions where entity_id=0 and integration_id='ETHS'").Rows.Count);

			EthosCompany(1250m);
			Assert.Equal(0, service.Integrate(admin, Options("ZC", "2024")));
			Assert.Equal(1250m, Figure("ACTUAL", 1, "10", "100000", "51000"));
		}

		// Two ledger activities that the API rejects between the two lines of a journal: only they
		// are left out.
		[Fact]
		public void RejectedActivitiesLeaveOutOnlyThemselves()
		{
			// With rejected set to 2, entries r1 and r2 sit between a1 and a2, each with only an
			// id, the fiscal year and a rejected flag.
			EthosCompany(1200m, 2);
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "gl_integration_VelvavanEthos", "Ethos", erpUrl + "ethos/", erpUrl + "ethos/auth", "", "", "", "ethos-key"), "ZC");
			Assert.Equal(0, service.Integrate(admin, Options("ZC", "2024")));
			// The figures match a run with no rejected entries, so a1 and a2 both still post.
			Assert.Equal(1200m, Figure("ACTUAL", 1, "10", "100000", "51000"));
			Assert.Equal(-1200m, Figure("ACTUAL", 1, "10", "100000", "11000"));
		}

		// Epicor 7: a company whose ledger tables the query service reads; the control database's
		// companies, the years, books and segments of its tables, and an integration (once a year)
		// that brings the segment values, calendar, posted journal lines (under the run's default item),
		// beginning and retained earnings balances and budgets; a changed line arrives with the next run.
		[Fact]
		public void IntegrateEpicor7()
		{
			Epicor7Company(1200m);
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			// For this connector the name slot carries the control database name, and uid and key
			// carry the reader's credentials; client id and secret are empty.
			int link = CreateLink(admin, "gl_integration_Lannetor", "Acme 7", erpUrl + "epicor7/query", "ewcontrol", "E7READER", "Ledger#7", "", "");
			Assert.Equal("ACME7", service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0]["item"]);
			LinkEntity(admin, link, "ACME7");
			Assert.Equal(new object[] { "2024" }, Column(service.GetGLItems(admin, 3, 0).Tables["gl_items_list"], "item"));
			// The budget code from glbud is listed after Actuals.
			Assert.Equal(new object[] { "Actuals", "B2024" }, Column(service.GetGLItems(admin, 0, 0).Tables["gl_items_list"], "item"));
			// The second glaccdef level has a blank description and is listed as seg2.
			Assert.Equal(new object[] { "Account", "seg2" }, Column(service.GetGLItems(admin, 1, 0).Tables["gl_items_list"], "item"));

			// Default item 7 tags the run's transactions, which the company_item=7 count below
			// relies on.
			Assert.Equal(0, service.Integrate(admin, Options("ACME7", "2024", 7)));
			Assert.Equal(new object[] { "1000", "3000", "6000" }, Column(Sql("select code from segment01 where entity_id=0 order by code"), "code"));
			// JE1, posted on January 15, gives 6000 +1200 and 1000 -1200 in period 1. JE2 has
			// posted_flag 0, so its 50 stays out; otherwise 6000 would read 1250.
			Assert.Equal(1200m, Figure("Actuals", 1, "6000", "100"));
			Assert.Equal(-1200m, Figure("Actuals", 1, "1000", "100"));
			// The bal_fwd_flag 1 row, dated the prior December 31, gives cash its 5000 in period
			// 0.
			Assert.Equal(5000m, Figure("Actuals", 0, "1000", "100"));
			// The retained earnings row dated February 10 lands in period 2 as -700.
			Assert.Equal(-700m, Figure("Actuals", 2, "3000", "100"));
			// The budget line dated March 31 lands in period 3 as 1300.
			Assert.Equal(1300m, Figure("B2024", 3, "6000", "100"));
			// glco's period end of March 31 makes 3 the current period.
			Assert.Equal(3, Convert.ToInt32(Sql("select current_period from gl_year where entity_id=0 and fiscal_year=2024").Rows[0][0]));
			Assert.Equal(2, Sql("select * from gl_transactions where entity_id=0 and integration_id='E7' and company_item=7").Rows.Count);

			Epicor7Company(1250m);
			// Without a default item, Options passes -1, and the changed JE1 still replaces 1200
			// with 1250.
			Assert.Equal(0, service.Integrate(admin, Options("ACME7", "2024")));
			Assert.Equal(1250m, Figure("Actuals", 1, "6000", "100"));

			// A year with no periods in the ERP: the connector answers IntegrationNoData and that
			// year is neither posted nor logged.
			int runs = Sql("select * from activities where feature='Integrate(F)'").Rows.Count;
			// glprd holds only the 2024 periods, so 2031 has none and Integrate returns -500.
			Assert.Equal(-500, service.Integrate(admin, Options("ACME7", "2031")));
			Assert.Equal(runs, Sql("select * from activities where feature='Integrate(F)'").Rows.Count);
		}

		// An incremental run (reload_data_mart 0, as AutoIntegrate makes it) after a full one: the
		// journal entered since then joins the posted lines held from before in its period's figure;
		// so it does when a later incremental run reads the chart again and finds no account changed.
		[Fact]
		public void IncrementalEpicor7()
		{
			// Uses the current year so that a journal entered today falls inside the integrated
			// year; Figure and Epicor7Company both take this value.
			figureYear = DateTime.Today.Year;
			Epicor7Company(1200m, figureYear);
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "gl_integration_Lannetor", "Acme 7", erpUrl + "epicor7/query", "ewcontrol", "E7READER", "Ledger#7", "", ""), "ACME7");
			DataSet options = Options("ACME7", figureYear.ToString(), 7);
			Assert.Equal(0, service.Integrate(admin, options));

			// late=40 adds JE3, applied on January 20 but entered today, with 40 on 6000 and -40
			// on 1000.
			Epicor7Company(1200m, figureYear, 40m);
			// Keeps the same options row and only turns off the full reload.
			options.Tables[0].Rows[0]["reload_data_mart"] = 0;
			Assert.Equal(0, service.Integrate(admin, options));
			// JE1's 1200 plus JE3's 40 gives 1240 for period 1.
			Assert.Equal(1240m, Figure("Actuals", 1, "6000", "100"));
			// Two lines each from JE1 and JE3; JE2 is still unposted.
			Assert.Equal(4, Sql("select * from gl_transactions where entity_id=0 and integration_id='E7'").Rows.Count);
			// An empty events table means neither run logged an error.
			Assert.Empty(Sql("select * from events").Rows);

			// Over an hour after the chart was read, the next incremental run reads it again; the
			// audit has logged no change to this company's accounts, and the changed journal arrives,
			// also in a day-first culture.
			Sql("update entity_gl_link set last_meta_run=dateadd(hour,-2,last_meta_run)");
			// The audit row dated today names database OTHER, not acme7, so no account of this
			// company changed.
			Write("epicor7", "glc/gb_Audit_glchart_new_vw", "[{'account_code':'9000100','seg1_code':'9000','seg2_code':'100','seg3_code':'','seg4_code':'','database_name':'OTHER','tran_date':'" + DateTime.Today.ToString("yyyy-MM-dd") + "'}]");
			// Rewrites JE3 with 60 in place of 40.
			Epicor7Company(1200m, figureYear, 60m);
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// de-DE writes dates day-first and uses a comma as its decimal separator. The finally
			// block restores the previous culture even if the run throws, so later tests are
			// unaffected.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try { Assert.Equal(0, service.Integrate(admin, options)); }
			finally { Thread.CurrentThread.CurrentCulture = culture; }
			// 1200 plus 60: JE3's new lines replace its old ones, where adding them would give
			// 1300.
			Assert.Equal(1260m, Figure("Actuals", 1, "6000", "100"));
			Assert.Empty(Sql("select * from events").Rows);
		}

		// Epicor 7 for an entity with no reference-usage settings row (only entity 0 is given one at
		// install): its segments are listed without a reference segment and its run brings the figures.
		[Fact]
		public void Epicor7WithoutReferenceUsageRow()
		{
			Epicor7Company(1200m);
			// Removes entity 0's reference-usage row, the only one, before the link is made.
			Sql("delete from p_rpt.e7_glref_usage where entity_id=0");
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "gl_integration_Lannetor", "Acme 7", erpUrl + "epicor7/query", "ewcontrol", "E7READER", "Ledger#7", "", ""), "ACME7");
			// The same two segments as when the row exists, with no reference segment added.
			Assert.Equal(new object[] { "Account", "seg2" }, Column(service.GetGLItems(admin, 1, 0).Tables["gl_items_list"], "item"));
			Assert.Equal(0, service.Integrate(admin, Options("ACME7", "2024")));
			Assert.Equal(1200m, Figure("Actuals", 1, "6000", "100"));
		}

		// A wrong client secret: the ERP gives no token, the items and the run fail with the error in
		// the event log, and nothing is posted.
		[Fact]
		public void WrongSecretPostsNothing()
		{
			ColleagueCompany(1200m);
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			// This secret differs from the one in credentials, so no token is issued.
			int link = CreateLink(admin, "gl_integration_ECLGAPI", "College", erpUrl + "colleague", erpUrl + "colleague/token", "reader", "pass", "prospero", "wrong");
			LinkEntity(admin, link, "Zalsatia");
			// Without a token, GetGLItems returns a DataSet holding no tables.
			Assert.Empty(service.GetGLItems(admin, 3, 0).Tables);
			// Integrate still returns 0; the failure shows only in the empty tables and the event
			// row.
			Assert.Equal(0, service.Integrate(admin, Options("Zalsatia", "2024")));
			Assert.Empty(Sql("select * from period_data").Rows);
			Assert.Empty(Sql("select * from segment01").Rows);
			Assert.NotEmpty(Sql("select * from events where feature='D365'").Rows);
		}

		// A client secret with a plus, an ampersand and a percent sign gets its token as typed.
		[Fact]
		public void SecretWithFormCharactersGetsAToken()
		{
			ColleagueCompany(1200m);
			// In a form body a raw plus reads as a space and %2B as a plus, so this secret matches
			// only if it is encoded as typed.
			Write("colleague", "credentials", "{'client_id':'prospero','client_secret':'s3c+r&t%2B'}");
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "gl_integration_ECLGAPI", "College", erpUrl + "colleague", erpUrl + "colleague/token", "reader", "pass", "prospero", "s3c+r&t%2B"), "Zalsatia");
			// Getting the year list shows a token was issued.
			Assert.Equal(new object[] { "2024" }, Column(service.GetGLItems(admin, 3, 0).Tables["gl_items_list"], "item"));
		}

		/// <summary>
		/// Writes the colleague files; salaries sets only the period 1 debit of 10-100000-51000-01,
		/// so a later call with another amount changes that balance alone.
		/// </summary>
		private void ColleagueCompany(decimal salaries)
		{
			// Invariant culture keeps a decimal point in the JSON whatever the thread's culture
			// is.
			string s = salaries.ToString(System.Globalization.CultureInfo.InvariantCulture);
			Write("colleague", "credentials", "{'client_id':'prospero','client_secret':'s3cret'}");
			Write("colleague", "fiscal_years", "[{'fiscalYear':2024,'startDate':'2023-07-01'}]");
			Write("colleague", "segment1", "[{'code':'10','description':'General Fund'},{'code':'20','description':'Restricted Fund'}]");
			Write("colleague", "segment2", "[{'code':'100000','description':'Academics'},{'code':'200000','description':'Administration'}]");
			Write("colleague", "segment3", "[{'code':'51000','description':'Salaries'},{'code':'40000','description':'Tuition'}]");
			Write("colleague", "segment4", "[{'code':'01','description':'Main campus'}]");
			Write("colleague", "account_types", "[{'acctType':'1','description':'Asset'},{'acctType':'5','description':'Expense'}]");
			// glNumber joins the four segment codes with dashes; the 2023 row must stay out of a
			// 2024 run.
			Write("colleague", "period_balances", "[{'year':'2024','period':1,'glNumber':'10-100000-51000-01','debit':" + s + ",'credit':0}," +
				"{'year':'2024','period':2,'glNumber':'20-200000-40000-01','debit':0,'credit':5000},{'year':'2023','period':2,'glNumber':'20-200000-40000-01','debit':0,'credit':9}]");
			Write("colleague", "beginning_balances", "[{'fiscalYear':'2024','glNumber':'10-100000-51000-01','amount':300}]");
			Write("colleague", "budgets", "[{'fiscalYear':'2024','period':3,'glNumber':'10-100000-51000-01','amount':1300}]");
			// The transactions stay at 1200 whatever salaries is, and balance each other: a debit
			// on 51000 and a credit on 40000 under department 200000.
			Write("colleague", "transactions", "[{'year':'2024','period':1,'glNumber':'10-100000-51000-01','date':'2023-07-15','source':'JE','batch':'B1','line':1,'reference':'JE1','description':'Payroll','debit':1200,'credit':0}," +
				"{'year':'2024','period':1,'glNumber':'10-200000-40000-01','date':'2023-07-15','source':'JE','batch':'B1','line':2,'reference':'JE1','description':'Payroll','debit':0,'credit':1200}]");
		}

		/// <summary>
		/// rejected adds that many rejected entries to the ledger activities.
		/// </summary>
		private void EthosCompany(decimal salaries, int rejected = 0)
		{
			string s = salaries.ToString(System.Globalization.CultureInfo.InvariantCulture);
			// Two fiscal year ids: fy carries 2024's periods and activities, and old is used only
			// by a3.
			const string fy = "6f1c3a52-0d7e-4b1a-9c55-2a1e0c9d4f01", old = "0b2f6e14-7c3d-4e8a-a1b2-c3d4e5f60718";
			Write("ethos", "credentials", "{'api_key':'ethos-key'}");
			Write("ethos", "institution-employers", "[{'id':'e1','title':'Zalsatia College','code':'ZC'}]");
			Write("ethos", "general-ledger", "{'MajorComponents':[{'ComponentName':'Object','ComponentLength':5,'StartPosition':10},{'ComponentName':'Fund','ComponentLength':2,'StartPosition':1},{'ComponentName':'Unit','ComponentLength':6,'StartPosition':4}]}");
			Write("ethos", "fiscal-years", "[{'id':'" + fy + "','title':'FY 2024','startOn':'2023-07-01T00:00:00','endOn':'2024-06-30T00:00:00'}]");
			string periods = "";
			// Period p starts p-1 months after 2023-07-01 and ends the day before the next start.
			// So p=1 runs 2023-07-01 to 2023-07-31 and p=12 runs 2024-06-01 to 2024-06-30. The
			// title follows the current culture's month name.
			for (int p = 1; p <= 12; p++)
			{
				DateTime start = new DateTime(2023, 7, 1).AddMonths(p - 1);
				periods += (p > 1 ? "," : "") + "{'id':'p" + p + "','title':'" + start.ToString("MMM yyyy") + "','fiscalYear':{'id':'" + fy + "'},'period':" + p + ",'startOn':'" + start.ToString("yyyy-MM-dd") + "','endOn':'" + start.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd") + "'}";
			}
			Write("ethos", "fiscal-periods", "[" + periods + "]");
			Write("ethos", "accounting-string-subcomponents", "[{'id':'c1','title':'Fund'},{'id':'c2','title':'Unit'},{'id':'c3','title':'Object'}]");
			Write("ethos", "accounting-string-subcomponent-values", "[{'code':'10','title':'General Fund','subComponent':{'id':'c1'}},{'code':'100000','title':'Academics','subComponent':{'id':'c2'}}," +
				"{'code':'51000','title':'Salaries','subComponent':{'id':'c3'}},{'code':'11000','title':'Cash','subComponent':{'id':'c3'}}]");
			Write("ethos", "ledger-activities", "[" +
				"{'id':'a1','fiscalYear':{'id':'" + fy + "'},'transactionDate':'2023-07-15','accountingString':'10-100000-51000','amount':{'value':" + s + ",'currency':'USD'},'type':'debit','documentId':'JE1','description':'Payroll'}," +
				string.Concat(Enumerable.Range(1, rejected).Select(n => "{'id':'r" + n + "','fiscalYear':{'id':'" + fy + "'},'rejected':true},")) +
				"{'id':'a2','fiscalYear':{'id':'" + fy + "'},'transactionDate':'2023-07-15','accountingString':'10-100000-11000','amount':{'value':" + s + ",'currency':'USD'},'type':'credit','documentId':'JE1','description':'Payroll'}," +
				"{'id':'a3','fiscalYear':{'id':'" + old + "'},'transactionDate':'2022-07-15','accountingString':'10-100000-51000','amount':{'value':99,'currency':'USD'},'type':'debit','documentId':'JE0','description':'Old year'}]");
		}

		/// <summary>
		/// rent is JE1's amount, year shifts every date, and a non-zero late adds JE3, entered
		/// today.
		/// </summary>
		private void Epicor7Company(decimal rent, int year = 2024, decimal late = 0)
		{
			string r = rent.ToString(System.Globalization.CultureInfo.InvariantCulture);
			// Worked example: 1900-01-01 gives 693596 and 1900-01-02 gives 693597; every date
			// field below goes through j.
			Func<DateTime, int> j = d => (d - new DateTime(1900, 1, 1)).Days + 693596;    // the ERP's day numbers
			Write("epicor7", "credentials", "{'user':'E7READER','key':'Ledger#7'}");
			Write("epicor7", "ewcontrol/ewcomp", "[{'company_code':'ACME7','description':'Acme Seven','db_name':'acme7'}]");
			string periods = "";
			for (int p = 1; p <= 12; p++)
				periods += (p > 1 ? "," : "") + "{'period_start_date':" + j(new DateTime(year, p, 1)) + ",'period_end_date':" + j(new DateTime(year, p, 1).AddMonths(1).AddDays(-1)) + ",'period_description':'Period " + p + "','period_type':" + (p == 1 ? 1001 : 1003) + "}";
			Write("epicor7", "acme7/glprd", "[" + periods + "]");
			Write("epicor7", "acme7/glco", "[{'period_end_date':" + j(new DateTime(year, 3, 31)) + ",'home_currency':'USD'}]");
			// Account codes split by position: level 1 takes 4 characters from column 1 and level
			// 2 takes 7 from column 5, so 6000100 splits into 6000 and 100.
			Write("epicor7", "acme7/glaccdef", "[{'acct_level':1,'description':'Account','start_col':1,'length':4,'natural_acct_flag':1},{'acct_level':2,'description':' ','start_col':5,'length':7,'natural_acct_flag':0}]");
			Write("epicor7", "acme7/glseg1", "[{'seg_code':'1000','description':'Cash','short_desc':'Cash','account_type':100},{'seg_code':'3000','description':'Retained earnings','short_desc':'RE','account_type':350},{'seg_code':'6000','description':'Rent','short_desc':'Rent','account_type':400}]");
			Write("epicor7", "acme7/glseg2", "[{'seg_code':'100','description':'Head office','short_desc':'HO','account_type':0}]");
			Write("epicor7", "acme7/glchart", "[{'account_code':'1000100','seg1_code':'1000','seg2_code':'100','seg3_code':'','seg4_code':'','account_description':'Cash HO','account_type':100}]");
			Write("epicor7", "acme7/glactype", "[{'type_code':100,'type_description':'Assets'},{'type_code':350,'type_description':'Retained earnings'},{'type_code':400,'type_description':'Expenses'}]");
			Write("epicor7", "acme7/glcurr_vw", "[{'currency_code':'USD','description':'US Dollar','symbol':'$','curr_precision':'2'}]");
			Write("epicor7", "acme7/glref", "[{'reference_code':'CF1','reference_type':'Cashflow','description':'Operating','status_flag':1}]");
			Write("epicor7", "acme7/glbud", "[{'budget_code':'B2024','budget_description':'Budget 2024'}]");
			Write("epicor7", "acme7/glbuddet", "[{'budget_code':'B2024','period_end_date':" + j(new DateTime(year, 3, 31)) + ",'nat_cur_code':'USD','nat_net_change':1300.0,'net_change_oper':1300.0,'seg1_code':'6000','seg2_code':'100'}]");
			// The first row brings 5000 forward on 1000 from the prior year end; the second, dated
			// February 10, holds -700 on 3000.
			Write("epicor7", "acme7/glbal", "[{'balance_date':" + j(new DateTime(year - 1, 12, 31)) + ",'balance_until':" + j(new DateTime(year, 1, 31)) + ",'bal_fwd_flag':1,'account_type':100,'currency_code':'USD','home_current_balance':5000.0,'current_balance_oper':5000.0,'home_net_change':0.0,'net_change_oper':0.0,'seg1_code':'1000','seg2_code':'100'}," +
				"{'balance_date':" + j(new DateTime(year, 2, 10)) + ",'balance_until':" + j(new DateTime(year, 12, 31)) + ",'bal_fwd_flag':0,'account_type':350,'currency_code':'USD','home_current_balance':-700.0,'current_balance_oper':-700.0,'home_net_change':-700.0,'net_change_oper':-700.0,'seg1_code':'3000','seg2_code':'100'}]");
			// Empty when late is 0; otherwise the leading comma joins JE3 onto the journal list.
			string je3 = late == 0 ? "" : ",{'journal_ctrl_num':'JE3','date_applied':" + j(new DateTime(year, 1, 20)) + ",'date_entered':" + j(DateTime.Today) + ",'journal_description':'Late rent','document_1':'D3','source_batch_code':'','batch_code':'B3','company_code':'ACME7','journal_type':'GJ','posted_flag':1}";
			Write("epicor7", "acme7/gltrx", "[{'journal_ctrl_num':'JE1','date_applied':" + j(new DateTime(year, 1, 15)) + ",'date_entered':" + j(new DateTime(year, 1, 15)) + ",'journal_description':'January rent','document_1':'D1','source_batch_code':'','batch_code':'B1','company_code':'ACME7','journal_type':'GJ','posted_flag':1}," +
				"{'journal_ctrl_num':'JE2','date_applied':" + j(new DateTime(year, 2, 15)) + ",'date_entered':" + j(new DateTime(year, 2, 15)) + ",'journal_description':'Draft','document_1':'D2','source_batch_code':'','batch_code':'B2','company_code':'ACME7','journal_type':'GJ','posted_flag':0}" + je3 + "]");
			Write("epicor7", "acme7/gltrxtyp", "[{'trx_type':111,'trx_type_desc':'Journal'}]");
			// Builds one journal detail line; the account code is the seg1 code followed by 100,
			// and balance goes in as text, so a negative amount arrives with its sign.
			Func<int, int, string, string, string> line = (journal, sequence, account, balance) => "{'journal_ctrl_num':'JE" + journal + "','sequence_id':" + sequence + ",'account_code':'" + account + "100','reference_code':null,'description':'Rent','nat_cur_code':'USD'," +
				"'balance':" + balance + ",'balance_oper':" + balance + ",'rate':1.0,'document_1':'','document_2':'','trx_type':111,'rec_company_code':'ACME7','seg1_code':'" + account + "','seg2_code':'100'}";
			// JE1 puts rent on 6000 and minus rent on 1000, JE2 puts 50 on 6000 alone, and JE3
			// adds the late pair.
			Write("epicor7", "acme7/gltrxdet", "[" + line(1, 1, "6000", r) + "," + line(1, 2, "1000", "-" + r) + "," + line(2, 1, "6000", "50") + (late == 0 ? "" : "," + line(3, 1, "6000", late.ToString()) + "," + line(3, 2, "1000", (-late).ToString())) + "]");
		}

		/// <summary>
		/// Returns the new link's id, which the tests pass to GetGLItems and LinkEntity.
		/// </summary>
		private int CreateLink(DataSet admin, string proc, string label, string server, string name, string uid, string key, string clientId, string secret)
		{
			return IntegrationTests.CreateLink(service, admin, proc, label, server, name, uid, key, clientId, secret);
		}

		// Entity 0's link 0 to a company, made as the client makes it (UpdateEntity).
		private void LinkEntity(DataSet admin, int link, string company)
		{
			IntegrationTests.LinkEntity(service, admin, link, company, company, company, company);
		}

		/// <summary>
		/// defaultItem is -1 when not given; the years string is passed through unchanged.
		/// </summary>
		private static DataSet Options(string company, string years, int defaultItem = -1)
		{
			return IntegrationTests.Options(company, years, 1, defaultItem);
		}

		// The posted figure of a book and a period of figureYear in entity 0 for the codes of segments 1 on.
		private int figureYear = 2024;

		/// <summary>
		/// Codes are matched in segment order from segment 1 on: fund, unit and object for the
		/// college connectors, and account then seg2 for Epicor7Company.
		/// </summary>
		private decimal Figure(string book, int period, params string[] codes)
		{
			return IntegrationTests.Figure(database, book, figureYear, period, codes);
		}

		/// <summary>
		/// Runs a query on this test's database and returns its rows; updates and deletes also go
		/// through here, and their returned table is ignored.
		/// </summary>
		private DataTable Sql(string query)
		{
			return IntegrationTests.Sql(database, query);
		}

		/// <summary>
		/// Stores json under the given name in the connector's part of the data folder; names with
		/// a slash, such as acme7/glprd, address nested entries.
		/// </summary>
		private void Write(string connector, string name, string json)
		{
			IntegrationTests.Write(data, connector, name, json);
		}
	}
}
