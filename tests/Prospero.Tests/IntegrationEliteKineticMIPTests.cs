/*
 * Integration tests for three more GL connectors. Each test writes a connector's JSON data files
 * into its own temporary folder, which a local ERP process, started by the constructor on a free
 * port, serves. The test then drives the DalsaNex service in-process against a fresh database. It
 * logs on as admin, creates a GL link to the connector's paths under erpUrl, links entity 0 to a
 * company, lists items and runs Integrate. Results are checked with direct SQL on the database
 * file and with Figure, which sums period_data. Rewriting the files with another rent and
 * integrating again checks that a rerun replaces figures and transactions rather than adding to
 * them.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using Xunit;
using static Prospero.Tests.IntegrationTests;

namespace Prospero.Tests
{
	// The Elite 3E, Kinetic and MIP connectors: a GL link to a company of the ERP stand-in
	// (stubs/erp, started on a free port over a data folder written here), its items, and an
	// integration through the connector, its p_rpt staging procedure and the posting.
	[Collection("Database")]
	public sealed class IntegrationEliteKineticMIPTests : IDisposable
	{
		/// <summary>
		/// Built per test instance, since xUnit constructs the class once for each test; every call
		/// on it passes the admin DataSet from LogOn.
		/// </summary>
		private readonly DalsaNex.DalsaNex service;
		/// <summary>
		/// The database file that Sql and Figure open directly, so checks read the stored rows
		/// without going through the service.
		/// </summary>
		private readonly string database;
		/// <summary>
		/// A new folder name each instance, so one test's data files never meet another's; Write
		/// puts each connector's files in a subfolder of it.
		/// </summary>
		private readonly string data = IntegrationTests.DataFolder();
		private readonly Process erp;
		/// <summary>
		/// Root address ending in "/", to which each link appends its connector's paths.
		/// </summary>
		private readonly string erpUrl;

		/// <summary>
		/// The database comes first, then the ERP process; the data files are written later by each
		/// test, before the calls that need them.
		/// </summary>
		public IntegrationEliteKineticMIPTests()
		{
			service = IntegrationTests.FreshService(out database);
			erp = IntegrationTests.StartErp(data, out erpUrl);
		}

		/// <summary>
		/// Kills the ERP process, waits for it, and deletes the data folder with everything the
		/// test wrote into it.
		/// </summary>
		public void Dispose()
		{
			IntegrationTests.StopErp(erp, data);
		}

		// An Elite 3E firm: natural accounts and offices, full accounts, twelve periods of 2024, a GL
		// type and a budget, period summaries and detail lines.
		private void EliteFirm(decimal rent)
		{
			// The links below pass the scope as user and the instance id as password;
			// WrongCredentialsPostNothing passes another instance id against this file.
			Write("elite3e", "credentials", "{'scope':'gluser','client_id':'prospero','client_secret':'s3cret','instance_id':'Inst-1'}");
			Write("elite3e", "NxUnit", "[{'Code':'FIRM','Description':'Firm LLP','Currency':'USD'}]");
			// The natural segment is numbered first and the office second, and the test expects
			// natural codes in segment01 and the label Office on segment 2.
			Write("elite3e", "GLSegmentControl", "[{'seg_num':1,'seg_desc':'Natural','seg_length':4,'SegmentArch':'GLNatural'},{'seg_num':2,'seg_desc':'Office','seg_length':2,'SegmentArch':'GLOffice'}]");
			Write("elite3e", "GLNatural", "[{'GLNat':'1000','Description':'Cash','GLAcctCategoryList':'BS','GLAcctClass':'Asset','SegValTypeList':'NACT','IsActive':true},{'GLNat':'4000','Description':'Fees','GLAcctCategoryList':'PL','GLAcctClass':'Revenue','SegValTypeList':'NACT','IsActive':true},{'GLNat':'6000','Description':'Rent','GLAcctCategoryList':'PL','GLAcctClass':'Expense','SegValTypeList':'NACT','IsActive':true}]");
			Write("elite3e", "GLOffice", "[{'GLValue':'01','Description':'London','SegValTypeList':'NACT'},{'GLValue':'02','Description':'Paris','SegValTypeList':'NACT'}]");
			// Each alias is the natural code followed by the office code (600002 is 6000 and 02 at
			// lengths 4 and 2), and the test looks up account 3's rent under 6000 and 02.
			Write("elite3e", "GLAcct", "[{'AcctIndex':1,'UnMaskedAlias':'100001','Description':'Cash London','NxUnit':'FIRM'},{'AcctIndex':2,'UnMaskedAlias':'400001','Description':'Fees London','NxUnit':'FIRM'},{'AcctIndex':3,'UnMaskedAlias':'600002','Description':'Rent Paris','NxUnit':'FIRM'}]");
			string periods = "";
			// Double braces print literal braces; {0:00} pads the period, and the end date is the
			// month's first day plus a month less a day, so for p=2 it is 2024-03-01 minus a day,
			// 2024-02-29.
			for (int p = 1; p <= 12; p++)
				periods += (p > 1 ? "," : "") + string.Format("{{'NxUnit':'FIRM','FiscalYear':2024,'PeriodNumber':{0},'PeriodNameLookup':'P{0:00}','BegDate':'2024-{0:00}-01T00:00:00','EndDate':'{1:yyyy-MM-dd}T00:00:00'}}", p, new DateTime(2024, p, 1).AddMonths(1).AddDays(-1));
			Write("elite3e", "UnitPeriod", "[" + periods + "]");
			Write("elite3e", "GLType", "[{'Code':'ACTUAL','Description':'Actuals'}]");
			Write("elite3e", "GLBudgetVersion", "[{'GLBudgetVersionID':7,'GLBudget':'BUDGET','BudgetVersionName':'Budget 2024','GLBudgetYearRel':{'FiscalYear':2024}}]");
			// Amounts refer to budget version 7 above and to account 3; Period03's 550 is what
			// Figure("BUDGET", "6000", "02", 3) expects.
			Write("elite3e", "GLBudgetAmounts", "[{'GLBudgetVersion':7,'Period01':500,'Period02':500,'Period03':550,'Period04':0,'Period05':0,'Period06':0,'Period07':0,'Period08':0,'Period09':0,'Period10':0,'Period11':0,'Period12':0,'GLBudgetLine1':{'GLAccount':3,'GLBudget':'BUDGET','Currency':'USD'}}]");
			// Invariant culture writes the decimal with a point on any machine, so the JSON stays
			// a number.
			string r = rent.ToString(System.Globalization.CultureInfo.InvariantCulture);
			// Account 3 is debited the rent in period 1, account 1 credited it, and account 2
			// credited 5000, which the test expects back as -5000 under 4000 and 01.
			Write("elite3e", "GLFirmSumm", "[{'GLAcct':3,'GLType':'ACTUAL','Currency':'USD','FiscalYear':2024,'OpeningDR':0,'OpeningCR':0,'Period01DR':" + r + ",'Period01CR':0,'Period02DR':0,'Period02CR':0}," +
				"{'GLAcct':1,'GLType':'ACTUAL','Currency':'USD','FiscalYear':2024,'Period01DR':5000,'Period01CR':" + r + "},{'GLAcct':2,'GLType':'ACTUAL','Currency':'USD','FiscalYear':2024,'Period01CR':5000}]");
			// Two balancing lines of journal J1; after the rerun the debits described Rent must
			// sum to the new rent alone, so the first run's lines must be gone.
			Write("elite3e", "GLDetail", "[{'GLDetailIndex':'J1','LineNum':1,'TranDate':'2024-01-15T00:00:00','GLAcct':3,'Description':'Rent','GLType':'ACTUAL','Currency':'USD','TranDR':" + r + ",'TranCR':0,'LineType':'JE'}," +
				"{'GLDetailIndex':'J1','LineNum':2,'TranDate':'2024-01-15T00:00:00','GLAcct':1,'Description':'Rent','GLType':'ACTUAL','Currency':'USD','TranDR':0,'TranCR':" + r + ",'LineType':'JE'}]");
		}

		// With Elite 3E: the link, its items, the integration, and a changed figure after the
		// next run.
		[Fact]
		public void LinkListItemsAndIntegrateElite3E()
		{
			EliteFirm(1200m);
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			int link = CreateLink(admin, "gl_integration_Elite3EAPI", "Firm 3E", erpUrl + "elite3e/odata/", erpUrl + "elite3e/oauth/token", "gluser", "Inst-1");
			// By the asserted values, item type 2 lists a link's companies, 3 years, 0 books and 1
			// segment labels; types other than 2 use entity 0's link, so they follow LinkEntity.
			Assert.Equal("FIRM", service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0]["item"]);
			LinkEntity(admin, link, "FIRM");
			Assert.Equal("2024", service.GetGLItems(admin, 3, 0).Tables["gl_items_list"].Rows[0]["item"]);
			Assert.Equal(new object[] { "ACTUAL", "BUDGET" }, Column(service.GetGLItems(admin, 0, 0).Tables["gl_items_list"], "item"));
			Assert.Equal(new object[] { "Natural", "Office" }, Column(service.GetGLItems(admin, 1, 0).Tables["gl_items_list"], "item"));

			// Integrate also returns 0 when the ERP refuses the link (see
			// WrongCredentialsPostNothing), so only the data checks below show success.
			Assert.Equal(0, service.Integrate(admin, Options("FIRM", "2024")));
			Assert.Equal(new object[] { "1000", "4000", "6000" }, Column(Sql("select code from segment01 where entity_id=0 order by code"), "code"));
			Assert.Equal("Office", Sql("select label from segments where entity_id=0 and segment_id=2").Rows[0][0]);
			Assert.Equal(1200m, Figure("ACTUAL", "6000", "02", 1));
			// The credit of Fees arrives as a negative amount.
			Assert.Equal(-5000m, Figure("ACTUAL", "4000", "01", 1));
			Assert.Equal(550m, Figure("BUDGET", "6000", "02", 3));
			Assert.Equal(2, Sql("select * from gl_transactions where entity_id=0 and integration_id='E3E'").Rows.Count);
			// Twelve calendar rows from the twelve UnitPeriod rows; three account types from the
			// three account classes.
			Assert.Equal(12, service.GetCalendar(admin).Tables["calendar"].Rows.Count);
			Assert.Equal(3, Sql("select * from account_types where entity_id=0").Rows.Count);

			// With old and new rows both kept the debit sum would be 2450; 1250 means the rerun
			// replaced them.
			EliteFirm(1250m);
			Assert.Equal(0, service.Integrate(admin, Options("FIRM", "2024")));
			Assert.Equal(1250m, Figure("ACTUAL", "6000", "02", 1));
			Assert.Equal(1250m, Convert.ToDecimal(Sql("select sum(debit) from gl_transactions where entity_id=0 and description='Rent'").Rows[0][0]));
		}

		// A wrong instance id: the ERP lets no request in, the run stops with the error in the event
		// log and posts nothing.
		[Fact]
		public void WrongCredentialsPostNothing()
		{
			EliteFirm(1200m);
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			// The instance id is passed as "wrong", so it no longer matches the credentials file.
			LinkEntity(admin, CreateLink(admin, "gl_integration_Elite3EAPI", "Firm 3E", erpUrl + "elite3e/odata/", erpUrl + "elite3e/oauth/token", "gluser", "wrong"), "FIRM");
			// With the ERP refusing the link, the items DataSet comes back with no tables at all.
			Assert.Empty(service.GetGLItems(admin, 3, 0).Tables);
			Assert.Equal(0, service.Integrate(admin, Options("FIRM", "2024")));
			Assert.Empty(Sql("select * from period_data").Rows);
			Assert.Empty(Sql("select * from segment01").Rows);
			Assert.NotEmpty(Sql("select * from events where feature='Integrate'").Rows);
		}

		// A Kinetic company: two COA segments, their values, account categories, twelve periods of
		// 2024, a book and a budget code, period balances, journal lines (one unposted) and a budget.
		private void KineticCompany(decimal rent)
		{
			Write("kinetic", "credentials", "{'username':'manager','password':'Epic-1','company':'EPIC','api_key':'KEY-1'}");
			Write("kinetic", "Erp.BO.CompanySvc.Companies", "[{'Company1':'EPIC','Name':'Epic Industries','FiscalCalendarID':'MAIN'}]");
			Write("kinetic", "Erp.BO.FiscalYrSearchSvc.List", "[{'Company':'EPIC','FiscalYear':2024}]");
			string periods = "";
			for (int p = 1; p <= 12; p++)
				periods += (p > 1 ? "," : "") + string.Format("{{'Company':'EPIC','FiscalCalendarID':'MAIN','FiscalYear':2024,'FiscalPeriod':{0},'StartDate':'2024-{0:00}-01T00:00:00','EndDate':'{1:yyyy-MM-dd}T00:00:00'}}", p, new DateTime(2024, p, 1).AddMonths(1).AddDays(-1));
			Write("kinetic", "Erp.BO.FiscalPerSearchSvc.List", "[" + periods + "]");
			Write("kinetic", "Erp.BO.CurrencySvc.List", "[{'Company':'EPIC','CurrencyCode':'EUR','CurrDesc':'Euro','CurrSymbol':'E','DecimalsGeneral':2,'BaseCurr':true}]");
			// The second segment's abbreviation is empty, and the expected item list reads "Acct",
			// "Department": the abbreviation where given, the name otherwise.
			Write("kinetic", "Erp.BO.COASegmentSearchSvc.List", "[{'Company':'EPIC','COACode':'MAIN','SegmentNbr':1,'SegmentName':'Account','Abbreviation':'Acct','MaxLength':4,'DisplayOrder':1,'UseRefEntity':'false'},{'Company':'EPIC','COACode':'MAIN','SegmentNbr':2,'SegmentName':'Department','Abbreviation':'','MaxLength':3,'DisplayOrder':2,'UseRefEntity':'false'}]");
			Write("kinetic", "Erp.BO.COASegValuesSvc.List", "[{'Company':'EPIC','COACode':'MAIN','SegmentNbr':1,'SegmentCode':'1000','SegmentName':'Cash','Category':'ASSET'},{'Company':'EPIC','COACode':'MAIN','SegmentNbr':1,'SegmentCode':'4000','SegmentName':'Sales','Category':'INCOME'},{'Company':'EPIC','COACode':'MAIN','SegmentNbr':1,'SegmentCode':'6000','SegmentName':'Rent','Category':'EXPENSE'},{'Company':'EPIC','COACode':'MAIN','SegmentNbr':2,'SegmentCode':'10','SegmentName':'Sales dept'},{'Company':'EPIC','COACode':'MAIN','SegmentNbr':2,'SegmentCode':'200','SegmentName':'Admin'}]");
			Write("kinetic", "Erp.BO.COAActCatSvc.List", "[{'Company':'EPIC','COACode':'MAIN','CategoryID':'ASSET','Description':'Assets','Type':'B','NormalBalance':'D'},{'Company':'EPIC','COACode':'MAIN','CategoryID':'EXPENSE','Description':'Expenses','Type':'I','NormalBalance':'D'}]");
			Write("kinetic", "Erp.BO.GLBookSvc.List", "[{'Company':'EPIC','BookID':'MAIN','Description':'Main book'}]");
			Write("kinetic", "Erp.BO.BudgetCodeSvc.List", "[{'Company':'EPIC','BudgetCodeID':'BUD24','BudgetCodeDesc':'Budget 2024'}]");
			string r = rent.ToString(System.Globalization.CultureInfo.InvariantCulture);
			// Besides the D rows there is an S row of 99 for the same account; the expected 1200
			// for 6000 and 200 in period 1 leaves that 99 out.
			Write("kinetic", "Erp.BO.GLPeriodBalanceSvc.GLPeriodBalances", "[{'Company':'EPIC','FiscalYear':2024,'FiscalPeriod':1,'SegValue1':'6000','SegValue2':'200','BookID':'MAIN','BalanceType':'D','DebitAmt':" + r + ",'CreditAmt':0,'BalanceAmt':" + r + "}," +
				"{'Company':'EPIC','FiscalYear':2024,'FiscalPeriod':1,'SegValue1':'1000','SegValue2':'200','BookID':'MAIN','BalanceType':'D','DebitAmt':0,'CreditAmt':" + r + ",'BalanceAmt':-" + r + "},{'Company':'EPIC','FiscalYear':2024,'FiscalPeriod':1,'SegValue1':'6000','SegValue2':'200','BookID':'MAIN','BalanceType':'S','BalanceAmt':99}]");
			Write("kinetic", "BAQSVC.GARVIZA_GLJrnDtl.Data", "[{'GLJrnDtl_Company':'EPIC','GLJrnDtl_FiscalYear':2024,'GLJrnDtl_FiscalPeriod':1,'GLJrnDtl_JournalNum':7,'GLJrnDtl_JournalLine':1,'GLJrnDtl_Description':'Rent','GLJrnDtl_JEDate':'2024-01-15T00:00:00','GLJrnDtl_SourceModule':'GL','GLJrnDtl_JournalCode':'GJ','GLJrnDtl_SegValue1':'6000','GLJrnDtl_SegValue2':'200','GLJrnDtl_BookID':'MAIN','GLJrnDtl_DebitAmount':" + r + ",'GLJrnDtl_CreditAmount':0}," +
				"{'GLJrnDtl_Company':'EPIC','GLJrnDtl_FiscalYear':2024,'GLJrnDtl_FiscalPeriod':1,'GLJrnDtl_JournalNum':7,'GLJrnDtl_JournalLine':2,'GLJrnDtl_Description':'Rent','GLJrnDtl_JEDate':'2024-01-15T00:00:00','GLJrnDtl_SourceModule':'GL','GLJrnDtl_JournalCode':'GJ','GLJrnDtl_SegValue1':'1000','GLJrnDtl_SegValue2':'200','GLJrnDtl_BookID':'MAIN','GLJrnDtl_DebitAmount':0,'GLJrnDtl_CreditAmount':" + r + "}]");
			// An unposted manual line of 40 in period 2; Figure("MAIN", "6000", "10", 2) must stay
			// 0.
			Write("kinetic", "BAQSVC.GARVIZA_GLJrnDtlMnl.Data", "[{'GLJrnDtlMnl_Company':'EPIC','GLJrnDtlMnl_FiscalYear':2024,'GLJrnDtlMnl_FiscalPeriod':2,'GLJrnDtlMnl_JournalNum':8,'GLJrnDtlMnl_JournalLine':1,'GLJrnDtlMnl_Posted':false,'GLJrnDtlMnl_SegValue1':'6000','GLJrnDtlMnl_SegValue2':'10','GLJrnDtlMnl_BookID':'MAIN','GLJrnDtlMnl_DebitAmount':40}]");
			// A budget of 1300 in period 3 under BUD24, expected back under that book.
			Write("kinetic", "BAQSVC.GARVIZA_GLBudgetDtl.Data", "[{'GLBudgetDtl_Company':'EPIC','GLBudgetDtl_FiscalYear':2024,'GLBudgetDtl_FiscalPeriod':3,'GLBudgetDtl_BudgetCodeID':'BUD24','GLBudgetDtl_SegValue1':'6000','GLBudgetDtl_SegValue2':'200','GLBudgetDtl_BudgetAmt':1300,'GLBudgetDtl_BalanceType':'D'}]");
		}

		// With Kinetic: the link, its items, the integration, and a changed figure after the
		// next run.
		[Fact]
		public void LinkListItemsAndIntegrateKinetic()
		{
			KineticCompany(1200m);
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			int link = CreateLink(admin, "gl_integration_KineticAPI", "Epic", erpUrl + "kinetic/odata/", erpUrl + "kinetic/token", "manager", "Epic-1", "EPIC", "KEY-1");
			Assert.Equal("EPIC", service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0]["item"]);
			LinkEntity(admin, link, "EPIC");
			Assert.Equal("2024", service.GetGLItems(admin, 3, 0).Tables["gl_items_list"].Rows[0]["item"]);
			// The book list gives the GL book first, then the budget code.
			Assert.Equal(new object[] { "MAIN", "BUD24" }, Column(service.GetGLItems(admin, 0, 0).Tables["gl_items_list"], "item"));
			Assert.Equal(new object[] { "Acct", "Department" }, Column(service.GetGLItems(admin, 1, 0).Tables["gl_items_list"], "item"));

			Assert.Equal(0, service.Integrate(admin, Options("EPIC", "2024")));
			Assert.Equal(new object[] { "10", "200" }, Column(Sql("select code from segment02 where entity_id=0 order by code"), "code"));
			Assert.Equal(1200m, Figure("MAIN", "6000", "200", 1));
			Assert.Equal(1300m, Figure("BUD24", "6000", "200", 3));
			Assert.Equal(0m, Figure("MAIN", "6000", "10", 2));
			Assert.Equal(2, Sql("select * from gl_transactions where entity_id=0 and integration_id='KNTC'").Rows.Count);
			// The base currency EUR must appear once in the currency definitions.
			Assert.Single(service.GetCurrencyDef(admin, false).Tables["currency_definition"].Select("code='EUR'"));

			KineticCompany(1250m);
			Assert.Equal(0, service.Integrate(admin, Options("EPIC", "2024")));
			Assert.Equal(1250m, Figure("MAIN", "6000", "200", 1));
			Assert.Equal(1250m, Convert.ToDecimal(Sql("select sum(debit) from gl_transactions where entity_id=0 and integration_id='KNTC'").Rows[0][0]));
		}

		// A budget page that the Kinetic host refuses (its BAQ missing): the run stops with the error
		// in the event log and posts nothing, not the balances and transactions without the budget.
		[Fact]
		public void FailedKineticPagePostsNothing()
		{
			KineticCompany(1200m);
			// The path is built as Write builds it, so this removes exactly the budget page's
			// file.
			File.Delete(Path.Combine(data, "kinetic", "BAQSVC.GARVIZA_GLBudgetDtl.Data.json"));
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "gl_integration_KineticAPI", "Epic", erpUrl + "kinetic/odata/", erpUrl + "kinetic/token", "manager", "Epic-1", "EPIC", "KEY-1"), "EPIC");
			// The return value is not asserted; what matters is that the balance and journal
			// pages, still intact, are not posted either.
			service.Integrate(admin, Options("EPIC", "2024"));
			Assert.Empty(Sql("select * from period_data").Rows);
			Assert.Empty(Sql("select * from gl_transactions").Rows);
			Assert.NotEmpty(Sql("select * from events where feature='Integrate'").Rows);
		}

		// A MIP organisation: two segments (fund, account), their codes, GL types, a budget version
		// and a budget session of today, posted GL lines and a budget line.
		private void MipOrganisation(decimal rent)
		{
			Write("mip", "credentials", "{'username':'finance','password':'Mip-1','org':'NONPROFIT'}");
			Write("mip", "SegmentIds", "[{'id':1,'title':'Fund','displayOrder':1},{'id':2,'title':'Account #','displayOrder':2}]");
			Write("mip", "ChartOfAccounts", "[{'segmentId':1,'code':'10','title':'General fund'},{'segmentId':1,'code':'20','title':'Grants fund'},{'segmentId':2,'code':'1000','title':'Cash','glType':'A'},{'segmentId':2,'code':'4000','title':'Grants','glType':'R'},{'segmentId':2,'code':'6000','title':'Rent','glType':'E'}]");
			Write("mip", "AccountGLTypeIds", "[{'id':'A','title':'Assets'},{'id':'R','title':'Revenues'},{'id':'E','title':'Expenses'}]");
			Write("mip", "budgetversions", "[{'displayName':'BUD24','description':'Budget 2024'}]");
			// Session BS1 names the budget version BUD24, and the Budget lines below carry BS1,
			// which gives them their book.
			Write("mip", "sessions", "[{'sessionId':'BS1','status':'Posted','date':'" + DateTime.Today.ToString("yyyy-MM-dd") + "','budgetVersion':'BUD24'}]");
			string r = rent.ToString(System.Globalization.CultureInfo.InvariantCulture);
			// The fund comes from dimensions and the account from accountNumber, matching the
			// display order, so Figure takes the fund code first and the account second.
			Write("mip", "GeneralLedger", "[{'id':1,'sessionId':'JE1','documentNumber':'D1','documentType':'JV','effectiveDate':'2024-01-15','description':'Rent','accountNumber':'6000','dimensions':[{'code':'Fund','valueCode':'10'}],'debitAmount':" + r + ",'creditAmount':0}," +
				"{'id':2,'sessionId':'JE1','documentNumber':'D1','documentType':'JV','effectiveDate':'2024-01-15','description':'Rent','accountNumber':'1000','dimensions':[{'code':'Fund','valueCode':'10'}],'debitAmount':0,'creditAmount':" + r + "}]");
			// Effective 2024-03-01, so the 1300 lands in period 3.
			Write("mip", "Budget", "[{'id':1,'sessionId':'BS1','documentNumber':'B1','documentType':'BUD','effectiveDate':'2024-03-01','description':'Rent budget','accountNumber':'6000','dimensions':[{'code':'Fund','valueCode':'10'}],'debitAmount':1300,'creditAmount':0}]");
		}

		// With MIP: the link, its items, the integration (budget sessions give the budget
		// lines their book), and a changed figure after the next run.
		[Fact]
		public void LinkListItemsAndIntegrateMIP()
		{
			MipOrganisation(1200m);
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			// Unlike the other connectors, the server address has no trailing slash and the token
			// address is a login path.
			int link = CreateLink(admin, "gl_integration_MIPAPI", "Nonprofit", erpUrl + "mip", erpUrl + "mip/api/security/login", "finance", "Mip-1", "", "NONPROFIT");
			// The company is "1"; Options below uses the same code.
			LinkEntity(admin, link, "1");
			// "Actual" has no data file of its own; the budget version names follow it.
			Assert.Equal(new object[] { "Actual", "BUD24" }, Column(service.GetGLItems(admin, 0, 0).Tables["gl_items_list"], "item"));
			Assert.Equal(new object[] { "Fund", "Account #" }, Column(service.GetGLItems(admin, 1, 0).Tables["gl_items_list"], "item"));

			Assert.Equal(0, service.Integrate(admin, Options("1", "2024")));
			Assert.Equal(new object[] { "1000", "4000", "6000" }, Column(Sql("select code from segment02 where entity_id=0 order by code"), "code"));
			// Segment 2, the account segment whose codes carry a GL type, is the one marked as
			// natural account.
			Assert.Equal(1, Sql("select natural_account from segments where entity_id=0 and segment_id=2").Rows[0][0]);
			Assert.Equal(1200m, Figure("Actual", "10", "6000", 1));
			Assert.Equal(1300m, Figure("BUD24", "10", "6000", 3));
			Assert.Equal(2, Sql("select * from gl_transactions where entity_id=0 and integration_id='MIP'").Rows.Count);
			Assert.Equal(12, service.GetCalendar(admin).Tables["calendar"].Rows.Count);

			MipOrganisation(1250m);
			Assert.Equal(0, service.Integrate(admin, Options("1", "2024")));
			Assert.Equal(1250m, Figure("Actual", "10", "6000", 1));
			// The budget data is rewritten unchanged, so its figure must survive the rerun as
			// 1300.
			Assert.Equal(1300m, Figure("BUD24", "10", "6000", 3));
		}

		/// <summary>
		/// The client id and secret defaults serve the Elite link; Kinetic and MIP pass their own
		/// values in those positions.
		/// </summary>
		private int CreateLink(DataSet admin, string procedure, string label, string server, string token, string user, string password, string clientId = "prospero", string clientSecret = "s3cret")
		{
			return IntegrationTests.CreateLink(service, admin, procedure, label, server, token, user, password, clientId, clientSecret);
		}

		// Entity 0's link 0 to a company, made as the client makes it (UpdateEntity).
		private void LinkEntity(DataSet admin, int link, string company)
		{
			// The company string is used as entity code, comment, company code and company label
			// alike.
			IntegrationTests.LinkEntity(service, admin, link, company, company, company, company);
		}

		private static DataSet Options(string company, string years)
		{
			// A real run (1) with default item -1.
			return IntegrationTests.Options(company, years, 1, -1);
		}

		// The posted figure of a book, first and second segment's codes and period of 2024.
		private decimal Figure(string book, string first, string second, int period)
		{
			// The year is fixed at 2024, and the codes are matched against segment01 and segment02
			// in that order.
			return IntegrationTests.Figure(database, book, 2024, period, first, second);
		}

		private DataTable Sql(string query)
		{
			return IntegrationTests.Sql(database, query);
		}

		private void Write(string connector, string name, string json)
		{
			// The name may hold dots, as in Erp.BO.GLBookSvc.List, which becomes that name plus
			// .json in the connector's subfolder.
			IntegrationTests.Write(data, connector, name, json);
		}
	}
}
