/*
 * Tests the three ERP connectors (the d365bc, d365fo and ifs folders) against a fresh in-process
 * service and database per test. The constructor writes each connector's JSON files into a
 * per-test data folder, then starts the ERP process over that folder. Each test links entity 0 to
 * one ERP company, lists items with GetGLItems, runs Integrate for one year and checks the results
 * with SQL and Figure. Some tests rewrite files after the ERP process has started and expect the
 * next request to see them. The Database collection runs these tests serially with every other
 * class in that collection.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using Xunit;
using static Prospero.Tests.IntegrationTests;

namespace Prospero.Tests
{
	// GL links and integration through the D365 Business Central, D365 Finance and
	// Operations and IFS connectors: the web methods in-process on a fresh database, against the ERP
	// stand-in (stubs/erp) started on a free port over a data folder written here.
	[Collection("Database")]
	public sealed class IntegrationD365IFSTests : IDisposable
	{
		private readonly DalsaNex.DalsaNex service;
		private readonly string database;
		/// <summary>
		/// Field initialisers run before the constructor body, so the folder exists for every Write
		/// call below.
		/// </summary>
		private readonly string data = IntegrationTests.DataFolder();
		private readonly Process erp;
		private readonly string erpUrl;

		public IntegrationD365IFSTests()
		{
			// The service and its database come from one call; Figure and Sql query that database
			// directly.
			service = IntegrationTests.FreshService(out database);

			// A Business Central company: three accounts, two dimensions, twelve periods of 2024, a
			// budget, and ledger entries with their dimensions.
			Write("d365bc", "credentials", "{'tenant':'cronus-tenant','environment':'Production','client_id':'prospero-app','client_secret':'BcSecret1'}");
			// The company's id becomes the listed item that LinkEntity receives, and its
			// displayName the item's info.
			Write("d365bc", "companies", "[{'id':'5f1c0000-0000-0000-0000-00000000c001','name':'CRONUS','displayName':'Cronus Ltd'}]");
			// The company currency differs from the only entry in currencies; the budget test
			// expects budget rows in this company currency.
			Write("d365bc", "companyInformation", "[{'displayName':'Cronus Ltd','currencyCode':'GBP'}]");
			Write("d365bc", "currencies", "[{'id':'e1','code':'EUR','displayName':'Euro','symbol':'E','amountDecimalPlaces':'2:2'}]");
			// GetGLItems kind 1 is expected to list Account, then these dimension codes in file
			// order.
			Write("d365bc", "dimensions", "[{'id':'d1','code':'DEPARTMENT','displayName':'Department'},{'id':'d2','code':'AREA','displayName':'Area'}]");
			Write("d365bc", "dimensionValues", "[{'dimensionId':'d1','code':'ADM','displayName':'Administration'},{'dimensionId':'d1','code':'SALES','displayName':'Sales'},{'dimensionId':'d2','code':'EU','displayName':'Europe'}]");
			string periods = "";
			// Builds twelve objects joined by commas, with no leading comma before the first.
			// {0:00} pads the month to two digits (3 becomes "03"), and doubled braces are literal
			// braces. Only month 1 starts a new fiscal year.
			for (int p = 1; p <= 12; p++)
				periods += (p > 1 ? "," : "") + string.Format("{{'Starting_Date':'2024-{0:00}-01','Name':'Month {0}','New_Fiscal_Year':{1}}}", p, p == 1 ? "true" : "false");
			Write("d365bc", "MSXAccountingPeriods", "[" + periods + "]");
			Write("d365bc", "Chart_of_Accounts", "[{'No':'1110','Name':'Cash','Account_Category':'Assets','Account_Subcategory_Descript':'Cash'},{'No':'6100','Name':'Sales','Account_Category':'Income','Account_Subcategory_Descript':'Income'},{'No':'8200','Name':'Rent','Account_Category':'Expense','Account_Subcategory_Descript':'Rent'}]");
			Write("d365bc", "MSXAccountCategories", "[{'Entry_No':1,'Description':'Cash','Account_Category':'Assets'},{'Entry_No':2,'Description':'Income','Account_Category':'Income'},{'Entry_No':3,'Description':'Rent','Account_Category':'Expense'}]");
			Write("d365bc", "MSXBudgetNames", "[{'Name':'BUD2024','Description':'Budget 2024'}]");
			// Dimension set 7 maps to DEPARTMENT ADM, so the budget entry below lands under ADM:
			// the tests expect 1300 for account 8200 in period 3.
			Write("d365bc", "DimensionSetEntries", "[{'Dimension_Set_ID':7,'Dimension_Code':'DEPARTMENT','Dimension_Value_Code':'ADM'}]");
			Write("d365bc", "G_LBudgetEntries", "[{'Entry_No':1,'Budget_Name':'BUD2024','G_L_Account_No':'8200','Date':'2024-03-01','Amount':1300,'Dimension_Set_ID':7}]");
			// Writes the ledger entries with a rent of 1200; the first test rewrites them with
			// 1250.
			BCEntries(1200m);

			// A Finance and Operations legal entity: its ledger, the dimension format, main accounts,
			// dimension values, an opening and twelve periods of 2024, and journal entries with lines.
			Write("d365fo", "credentials", "{'client_id':'prospero-fo','client_secret':'FoSecret1'}");
			Write("d365fo", "Companies", "[{'DataArea':'usmf','Name':'Contoso USA'}]");
			// The ledger's chart of accounts selects main accounts: only the three accounts of
			// that chart are expected in segment01, and account 999 of another chart is not.
			Write("d365fo", "Ledgers", "[{'LegalEntityId':'usmf','FiscalCalendar':'Fiscal','ReportingCurrency':'USD','ChartOfAccounts':'Shared','LedgerRecId':5637144576}]");
			// The format string gives the dimension order that GetGLItems kind 1 is expected to
			// return.
			Write("d365fo", "DimensionIntegrationFormats", "[{'DimensionFormatName':'Garviza','DimensionFormatType':'Ledger','FinancialDimensionFormat':'MainAccount-Department-CostCenter','IsActive':'Yes'}]");
			Write("d365fo", "MainAccounts", "[{'ChartOfAccounts':'Shared','MainAccountId':'110110','Name':'Bank','AccountCategoryDescription':'Cash'},{'ChartOfAccounts':'Shared','MainAccountId':'401100','Name':'Sales','AccountCategoryDescription':'Revenue'},{'ChartOfAccounts':'Shared','MainAccountId':'606300','Name':'Rent','AccountCategoryDescription':'Expense'},{'ChartOfAccounts':'Other','MainAccountId':'999','Name':'Elsewhere'}]");
			Write("d365fo", "FinancialDimensionValues", "[{'FinancialDimension':'Department','DimensionValue':'022','Description':'Operations','IsTotal':'No'},{'FinancialDimension':'Department','DimensionValue':'030','Description':'Sales','IsTotal':'No'},{'FinancialDimension':'Department','DimensionValue':'099','Description':'All','IsTotal':'Yes'},{'FinancialDimension':'CostCenter','DimensionValue':'007','Description':'Retail','IsTotal':'No'}]");
			Write("d365fo", "BudgetModels", "[{'dataAreaId':'usmf','BudgetModel':'FO24','Name':'Budget model 2024'}]");
			Write("d365fo", "Currencies", "[{'CurrencyCode':'USD','Name':'US dollar','Symbol':'$','DecimalsCount_MX':'2'}]");
			// An opening period whose start and end are the same day precedes the twelve operating
			// periods.
			string foPeriods = "{'Calendar':'Fiscal','FiscalYear':'2024','StartDate':'2024-01-01T00:00:00Z','EndDate':'2024-01-01T00:00:00Z','PeriodName':'Opening','Type':'Opening'}";
			for (int p = 1; p <= 12; p++)
				foPeriods += string.Format(",{{'Calendar':'Fiscal','FiscalYear':'2024','StartDate':'2024-{0:00}-01T00:00:00Z','EndDate':'{1:yyyy-MM-dd}T00:00:00Z','PeriodName':'Period {0}','Type':'Operating'}}", p, new DateTime(2024, p, 1).AddMonths(1).AddDays(-1));
			Write("d365fo", "FiscalPeriods", "[" + foPeriods + "]");
			Write("d365fo", "FiscalCalendarPeriodBiEntities", "[]");
			// Journal 5003 is in the Tax layer, while the other two are Current. Its line of -77
			// is expected to stay out: account 401100 in period 2 shows -5000, not -5077.
			Write("d365fo", "GeneralJournalEntryBiEntities", "[" +
				"{'SourceKey':5001,'JournalNumber':'GLJ001','AccountingDate':'2024-01-15T00:00:00Z','DocumentNumber':'R1','SubledgerVoucher':'V1','FiscalCalendarPeriod':'Period 1','PostingLayer':'Current','SubledgerVoucherDataAreaId':'usmf'}," +
				"{'SourceKey':5002,'JournalNumber':'GLJ002','AccountingDate':'2024-02-10T00:00:00Z','DocumentNumber':'I1','SubledgerVoucher':'V2','FiscalCalendarPeriod':'Period 2','PostingLayer':'Current','SubledgerVoucherDataAreaId':'usmf'}," +
				"{'SourceKey':5003,'JournalNumber':'GLJ003','AccountingDate':'2024-02-11T00:00:00Z','DocumentNumber':'T1','SubledgerVoucher':'V3','FiscalCalendarPeriod':'Period 2','PostingLayer':'Tax','SubledgerVoucherDataAreaId':'usmf'}]");
			FOLines(1200m);

			// An IFS company: code parts A (accounts), B and C with their values, account types,
			// twelve accounting periods of 2024, voucher rows, period and consolidation balances.
			Write("ifs", "credentials", "{'client_id':'prospero-ifs','client_secret':'IfsSecret1'}");
			// Only company 10 exists; rows for company 20 further down are expected to be left
			// out.
			Write("ifs", "CompanySet", "[{'Company':'10','Name':'Northwind Ltd'}]");
			Write("ifs", "AccountingYearSet", "[{'Company':'10','AccountingYear':2024}]");
			string ifsPeriods = "";
			for (int p = 1; p <= 12; p++)
				ifsPeriods += (p > 1 ? "," : "") + string.Format("{{'Company':'10','AccountingYear':2024,'AccountingPeriod':{0},'LedgerId':'00','Description':'Period {0}','PeriodStatus':'Open','DateFrom':'2024-{0:00}-01','DateUntil':'{1:yyyy-MM-dd}'}}", p, new DateTime(2024, p, 1).AddMonths(1).AddDays(-1));
			Write("ifs", "Reference_AccPeriodLedgerInfo", "[" + ifsPeriods + "]");
			Write("ifs", "CurrencyCodeSet", "[{'Company':'10','CurrencyCode':'SEK','Description':'Swedish krona','CurrencyRounding':'2'}]");
			// Code part B allows 5 characters, the length of the underscore item the IFS test
			// expects among segment02's codes.
			Write("ifs", "AccountingCodePartsSet", "[{'Company':'10','CodePart':'A','CodeName':'Account','Description':'Account','CodePartUsed':'Y','MaxNumberOfChar':10},{'Company':'10','CodePart':'B','CodeName':'CostCenter','Description':'Cost center','CodePartUsed':'Y','MaxNumberOfChar':5},{'Company':'10','CodePart':'C','CodeName':'Project','Description':'Project','CodePartUsed':'Y','MaxNumberOfChar':6}]");
			// The value 900 belongs to company 20 and is not among the expected segment02 codes.
			Write("ifs", "Reference_AccountingCodePartValueLov", "[{'Company':'10','CodePart':'A','CodePartValue':'1910','Description':'Bank','AccntType':'ASSET'},{'Company':'10','CodePart':'A','CodePartValue':'3010','Description':'Sales','AccntType':'REV'},{'Company':'10','CodePart':'A','CodePartValue':'5010','Description':'Rent','AccntType':'EXP'}," +
				"{'Company':'10','CodePart':'B','CodePartValue':'100','Description':'Head office'},{'Company':'10','CodePart':'B','CodePartValue':'200','Description':'Stores'},{'Company':'10','CodePart':'C','CodePartValue':'P1','Description':'Project one'},{'Company':'20','CodePart':'B','CodePartValue':'900','Description':'Other company'}]");
			// Type EXP carries the description Costs, which the IFS test expects as the label of
			// account 5010's type.
			Write("ifs", "AccountTypes", "[{'Company':'10','AccntType':'ASSET','LogicalAccountType':'A','Description':'Assets'},{'Company':'10','AccntType':'REV','LogicalAccountType':'R','Description':'Revenue'},{'Company':'10','AccntType':'EXP','LogicalAccountType':'C','Description':'Costs'}]");
			Write("ifs", "GenLedVoucherRows", "[{'Company':'10','VoucherType':'M','AccountingYear':2024,'AccountingPeriod':1,'VoucherNo':1,'RowNo':1,'VoucherDate':'2024-01-15','Account':'5010','CodeB':'100','Amount':1200,'CurrencyAmount':1200,'CurrencyCode':'SEK','Text':'Rent'}]");
			// Period 1 repeats the company's own balance of 1200 and period 3 adds 300 where the
			// company has none. The test expects 1200 (not 2400) in period 1 and 300 in period 3.
			Write("ifs", "ConsolBalancesSecuredQuerySet", "[{'MasterCompany':'10','YearPeriod':'2024-01','Account':'5010','CodeB':'100','BalanceAmount':1200,'CurrencyCode':'SEK'},{'MasterCompany':'10','YearPeriod':'2024-03','Account':'5010','CodeB':'200','BalanceAmount':300,'CurrencyCode':'SEK'}]");
			IFSBalances(1200m);

			// The ERP starts only after all files are written; each connector's URLs are built on
			// erpUrl plus its folder name.
			erp = IntegrationTests.StartErp(data, out erpUrl);
		}

		public void Dispose()
		{
			// Stopping receives the data folder as well as the process.
			IntegrationTests.StopErp(erp, data);
		}

		// Through Business Central: the company listed and linked, its years, books and
		// dimensions, and an integration that brings the accounts and dimension values in as
		// segment items and the entries and budget as figures; a changed entry shows after the next run.
		[Fact]
		public void LinkListItemsAndIntegrateD365BC()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			// The token URL goes in the database argument, and the tenant and environment in user
			// and password; the client id and secret match the credentials file.
			int link = CreateLink(admin, "gl_integration_D365BC", erpUrl + "d365bc/", erpUrl + "d365bc/token", "cronus-tenant", "Production", "prospero-app", "BcSecret1");
			// Kind 2 with the link lists that link's companies; with a single company written,
			// Rows[0] is it.
			DataRow company = service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0];
			Assert.Equal("Cronus Ltd", company["info"]);
			LinkEntity(admin, link, company["item"].ToString(), "CRONUS");
			// Once linked, kinds 3, 0 and 1 with link 0 are expected to give years, books (ACTUAL
			// before budget names) and dimensions.
			Assert.Equal("2024", service.GetGLItems(admin, 3, 0).Tables["gl_items_list"].Rows[0]["item"]);
			Assert.Equal(new object[] { "ACTUAL", "BUD2024" }, Column(service.GetGLItems(admin, 0, 0).Tables["gl_items_list"], "item"));
			Assert.Equal(new object[] { "Account", "DEPARTMENT", "AREA" }, Column(service.GetGLItems(admin, 1, 0).Tables["gl_items_list"], "item"));

			// Integrate is expected to return 0 even when nothing posts (see the wrong-secret
			// test), so the figures below are what show success.
			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Equal(new object[] { "1110", "6100", "8200" }, Column(Sql("select code from segment01 where entity_id=0 order by code"), "code"));
			// Account fills segment 1, so the first dimension is expected as segment 2.
			Assert.Equal("DEPARTMENT", Sql("select label from segments where entity_id=0 and segment_id=2").Rows[0][0]);
			Assert.Equal(1200m, Figure("ACTUAL", "8200", "ADM", 1));
			// The invoice credit of 5000 is expected as -5000, so a figure reads as debit minus
			// credit.
			Assert.Equal(-5000m, Figure("ACTUAL", "6100", "SALES", 2));
			Assert.Equal(1300m, Figure("BUD2024", "8200", "ADM", 3));
			// gl_transactions keeps the raw debit of each entry, tagged with its connector, beside
			// the posted figure.
			Assert.Equal("ADM", Sql("select s.code from gl_transactions t inner join segment01 a on a.item_id=t.seg01_id inner join segment02 s on s.item_id=t.seg02_id where t.integration_id='D365BC' and a.code='8200' and t.period=1 and t.debit=1200").Rows[0][0]);
			// 3 is the Entry_No of the Expense category that account 8200 falls under.
			Assert.Equal(3, Sql("select type_id from account_types a inner join segment01 s on s.item_type=a.type_id and s.entity_id=a.entity_id where s.code='8200'").Rows[0][0]);

			// After rent becomes 1250 and the run repeats, period 1 is expected to show 1250: the
			// figure is replaced, not summed to 2450.
			BCEntries(1250m);
			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Equal(1250m, Figure("ACTUAL", "8200", "ADM", 1));
		}

		// Through Finance and Operations: the legal entity's items, and an integration that
		// brings the main accounts and dimensions in and the journal lines of the current layer as
		// figures of their fiscal periods.
		[Fact]
		public void LinkListItemsAndIntegrateD365FO()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			// This connector takes no tenant or environment, so both arguments are empty.
			int link = CreateLink(admin, "gl_integration_D365FO", erpUrl + "d365fo/", erpUrl + "d365fo/token", "", "", "prospero-fo", "FoSecret1");
			// The listed item is the DataArea code, which is passed straight to LinkEntity.
			Assert.Equal("usmf", service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0]["item"]);
			LinkEntity(admin, link, "usmf", "usmf");
			Assert.Equal("2024", service.GetGLItems(admin, 3, 0).Tables["gl_items_list"].Rows[0]["item"]);
			Assert.Equal(new object[] { "ACTUAL", "FO24" }, Column(service.GetGLItems(admin, 0, 0).Tables["gl_items_list"], "item"));
			Assert.Equal(new object[] { "MainAccount", "Department", "CostCenter" }, Column(service.GetGLItems(admin, 1, 0).Tables["gl_items_list"], "item"));

			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Equal(new object[] { "110110", "401100", "606300" }, Column(Sql("select code from segment01 where entity_id=0 order by code"), "code"));
			Assert.Equal(1200m, Figure("ACTUAL", "606300", "022", 1));
			Assert.Equal(-5000m, Figure("ACTUAL", "401100", "030", 2));
			// Journals 5001 and 5002 hold four lines; the fifth line, in the Tax layer, is
			// expected not to become a transaction.
			Assert.Equal(4, Sql("select * from gl_transactions where integration_id='D365FO'").Rows.Count);

			FOLines(1250m);
			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Equal(1250m, Figure("ACTUAL", "606300", "022", 1));
		}

		// Finance and Operations with a client secret holding form characters, a dimension of the
		// format that has no values, and a last journal whose key is past a gap: a token is given,
		// the run goes through and that journal's lines are posted.
		[Fact]
		public void SecretEmptyDimensionAndLastJournalPastGapD365FO()
		{
			// '+', '&', '=' and '%' each have a meaning in a form-encoded body; the link below
			// uses the same secret.
			Write("d365fo", "credentials", "{'client_id':'prospero-fo','client_secret':'Fo+Secret&1=%'}");
			// Adds a Project dimension to the format, although no Project values are written.
			Write("d365fo", "DimensionIntegrationFormats", "[{'DimensionFormatName':'Garviza','DimensionFormatType':'Ledger','FinancialDimensionFormat':'MainAccount-Department-CostCenter-Project','IsActive':'Yes'}]");
			// Keys jump from 5002 to 5005, so 5003 and 5004 do not exist.
			Write("d365fo", "GeneralJournalEntryBiEntities", "[" +
				"{'SourceKey':5001,'JournalNumber':'GLJ001','AccountingDate':'2024-01-15T00:00:00Z','DocumentNumber':'R1','SubledgerVoucher':'V1','FiscalCalendarPeriod':'Period 1','PostingLayer':'Current','SubledgerVoucherDataAreaId':'usmf'}," +
				"{'SourceKey':5002,'JournalNumber':'GLJ002','AccountingDate':'2024-02-10T00:00:00Z','DocumentNumber':'I1','SubledgerVoucher':'V2','FiscalCalendarPeriod':'Period 2','PostingLayer':'Current','SubledgerVoucherDataAreaId':'usmf'}," +
				"{'SourceKey':5005,'JournalNumber':'GLJ005','AccountingDate':'2024-03-05T00:00:00Z','DocumentNumber':'R3','SubledgerVoucher':'V5','FiscalCalendarPeriod':'Period 3','PostingLayer':'Current','SubledgerVoucherDataAreaId':'usmf'}]");
			Write("d365fo", "GeneralJournalAccountEntryBiEntities", "[" +
				"{'SourceKey':1,'GeneralJournalEntry':5001,'PostingType':'LedgerJournal','AccountingCurrencyAmount':1200,'IsCredit':'No','TransactionCurrencyCode':'USD','Text':'Rent','MainAccount':'606300','LedgerDimensionValuesJson':'{\\'MainAccount\\':\\'606300\\',\\'Department\\':\\'022\\'}'}," +
				"{'SourceKey':3,'GeneralJournalEntry':5002,'PostingType':'CustRevenue','AccountingCurrencyAmount':-5000,'IsCredit':'Yes','TransactionCurrencyCode':'USD','Text':'Invoice','MainAccount':'401100','LedgerDimensionValuesJson':'{\\'MainAccount\\':\\'401100\\',\\'Department\\':\\'030\\'}'}," +
				"{'SourceKey':6,'GeneralJournalEntry':5005,'PostingType':'LedgerJournal','AccountingCurrencyAmount':300,'IsCredit':'No','TransactionCurrencyCode':'USD','Text':'Rent','MainAccount':'606300','LedgerDimensionValuesJson':'{\\'MainAccount\\':\\'606300\\',\\'Department\\':\\'022\\'}'}]");
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			int link = CreateLink(admin, "gl_integration_D365FO", erpUrl + "d365fo/", erpUrl + "d365fo/token", "", "", "prospero-fo", "Fo+Secret&1=%");
			Assert.Equal("usmf", service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0]["item"]);
			LinkEntity(admin, link, "usmf", "usmf");
			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Equal(1200m, Figure("ACTUAL", "606300", "022", 1));
			Assert.Equal(300m, Figure("ACTUAL", "606300", "022", 3));
		}

		// Through IFS: the company's items, and an integration that brings the code part
		// values in as segment items and accounts with their types, and the period balances as
		// figures (simulation vouchers left out), with consolidation balances where the company
		// has none.
		[Fact]
		public void LinkListItemsAndIntegrateIFS()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			// The IFS server URL is the projection base with no trailing slash.
			int link = CreateLink(admin, "gl_integration_IFSAPI", erpUrl + "ifs/projection", erpUrl + "ifs/token", "", "", "prospero-ifs", "IfsSecret1");
			Assert.Equal("Northwind Ltd", service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0]["info"]);
			LinkEntity(admin, link, "10", "10");
			Assert.Equal("2024", service.GetGLItems(admin, 3, 0).Tables["gl_items_list"].Rows[0]["item"]);
			// No budget data is written for IFS, so the test checks only that ACTUAL comes first.
			Assert.Equal("ACTUAL", service.GetGLItems(admin, 0, 0).Tables["gl_items_list"].Rows[0]["item"]);
			Assert.Equal(new object[] { "Account", "CostCenter", "Project" }, Column(service.GetGLItems(admin, 1, 0).Tables["gl_items_list"], "item"));

			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			// Ordered by code, the two digit codes sort before the underscores; the company-20
			// value 900 is absent.
			Assert.Equal(new object[] { "100", "200", "_____" }, Column(Sql("select code from segment02 where entity_id=0 order by code"), "code"));
			Assert.Equal("Costs", Sql("select a.label from account_types a inner join segment01 s on s.item_type=a.type_id and s.entity_id=a.entity_id where s.code='5010'").Rows[0][0]);
			Assert.Equal(1200m, Figure("ACTUAL", "5010", "100", 1));
			Assert.Equal(-5000m, Figure("ACTUAL", "3010", "200", 2));
			// CodeC P1 of the period 2 balance is expected on segment 3 of that figure.
			Assert.Equal("P1", Sql("select s.code from period_data d inner join segment03 s on s.item_id=d.seg03_id where d.period=2").Rows[0][0]);
			// The only source for this 300 is the consolidation balance of period 3.
			Assert.Equal(300m, Figure("ACTUAL", "5010", "200", 3));

			// Rerunning after the balance becomes 1250 is expected to replace period 1's figure.
			IFSBalances(1250m);
			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Equal(1250m, Figure("ACTUAL", "5010", "100", 1));
		}

		// A client secret with characters that a form body gives meaning to still gets a token, and
		// the budget is staged in the company's currency.
		[Fact]
		public void SecretWithFormCharactersAndBudgetCurrencyD365BC()
		{
			Write("d365bc", "credentials", "{'tenant':'cronus-tenant','environment':'Production','client_id':'prospero-app','client_secret':'Bc+Secret&1=%'}");
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			int link = CreateLink(admin, "gl_integration_D365BC", erpUrl + "d365bc/", erpUrl + "d365bc/token", "cronus-tenant", "Production", "prospero-app", "Bc+Secret&1=%");
			DataRow company = service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0];
			LinkEntity(admin, link, company["item"].ToString(), "CRONUS");
			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Equal(1300m, Figure("BUD2024", "8200", "ADM", 3));
			// Every budget row is expected in the company currency, and in no other currency from
			// the currencies list.
			Assert.Equal(new object[] { "GBP" }, Column(Sql("select distinct d.currency_code from period_data d inner join book_codes b on b.book_code_id=d.book_code_id where b.label='BUD2024'"), "currency_code"));
		}

		// A wrong client secret: no token, so no companies, and the run posts nothing.
		[Fact]
		public void WrongSecretPostsNothing()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			int link = CreateLink(admin, "gl_integration_D365BC", erpUrl + "d365bc/", erpUrl + "d365bc/token", "cronus-tenant", "Production", "prospero-app", "wrong");
			// With the token refused, the result holds no tables at all, not an empty one.
			Assert.Empty(service.GetGLItems(admin, 2, link).Tables);
			// The listing gave nothing to link, so the company map row is inserted directly before
			// linking.
			Sql("insert into p_rpt.gl_d365companymap(entity_id,d365ID,name,map_type,company_id,company_code) values(0,'5f1c0000-0000-0000-0000-00000000c001','Cronus Ltd',0,-1,'')");
			LinkEntity(admin, link, "1", "CRONUS");
			// The run still returns 0. Nothing reaches period_data, and an Integrate event is
			// expected in events.
			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Empty(Sql("select * from period_data").Rows);
			Assert.NotEmpty(Sql("select * from events where feature='Integrate'").Rows);
		}

		// IFS with a client secret holding form characters: a token is given, and the run brings the
		// balances in.
		[Fact]
		public void SecretWithFormCharactersIFS()
		{
			Write("ifs", "credentials", "{'client_id':'prospero-ifs','client_secret':'Ifs+Secret&1=%'}");
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			int link = CreateLink(admin, "gl_integration_IFSAPI", erpUrl + "ifs/projection", erpUrl + "ifs/token", "", "", "prospero-ifs", "Ifs+Secret&1=%");
			Assert.Equal("Northwind Ltd", service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0]["info"]);
			LinkEntity(admin, link, "10", "10");
			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Equal(1200m, Figure("ACTUAL", "5010", "100", 1));
		}

		/// <summary>
		/// Rewrites the ledger entries with the given rent. Entries 1 and 2 balance the rent
		/// between 8200 and 1110 under ADM, entries 3 and 4 hold a 5000 invoice, and entry 5 falls
		/// in the year before.
		/// </summary>
		private void BCEntries(decimal rent)
		{
			// The invariant culture keeps '.' as the decimal point whatever the machine's culture,
			// so 1250m becomes "1250" in the JSON.
			string r = rent.ToString(System.Globalization.CultureInfo.InvariantCulture);
			Write("d365bc", "generalLedgerEntries", "[" +
				"{'id':1,'postingDate':'2024-01-15','documentNumber':'G001','documentType':'','accountNumber':'8200','description':'Rent','debitAmount':" + r + ",'creditAmount':0,'dimensionSetLines':[{'code':'DEPARTMENT','valueCode':'ADM'}]}," +
				"{'id':2,'postingDate':'2024-01-15','documentNumber':'G001','documentType':'','accountNumber':'1110','description':'Rent','debitAmount':0,'creditAmount':" + r + ",'dimensionSetLines':[{'code':'DEPARTMENT','valueCode':'ADM'}]}," +
				"{'id':3,'postingDate':'2024-02-10','documentNumber':'S001','documentType':'Invoice','accountNumber':'6100','description':'Invoice','debitAmount':0,'creditAmount':5000,'dimensionSetLines':[{'code':'DEPARTMENT','valueCode':'SALES'},{'code':'AREA','valueCode':'EU'}]}," +
				"{'id':4,'postingDate':'2024-02-10','documentNumber':'S001','documentType':'Invoice','accountNumber':'1110','description':'Invoice','debitAmount':5000,'creditAmount':0,'dimensionSetLines':[]}," +
				"{'id':5,'postingDate':'2023-12-20','documentNumber':'G000','documentType':'','accountNumber':'8200','description':'Last year','debitAmount':99,'creditAmount':0,'dimensionSetLines':[]}]");
		}

		private void FOLines(decimal rent)
		{
			string r = rent.ToString(System.Globalization.CultureInfo.InvariantCulture);
			Write("d365fo", "GeneralJournalAccountEntryBiEntities", "[" +
				"{'SourceKey':1,'GeneralJournalEntry':5001,'PostingType':'LedgerJournal','AccountingCurrencyAmount':" + r + ",'IsCredit':'No','TransactionCurrencyCode':'USD','Text':'Rent','MainAccount':'606300','LedgerDimensionValuesJson':'{\\'MainAccount\\':\\'606300\\',\\'Department\\':\\'022\\'}'}," +
				"{'SourceKey':2,'GeneralJournalEntry':5001,'PostingType':'LedgerJournal','AccountingCurrencyAmount':-" + r + ",'IsCredit':'Yes','TransactionCurrencyCode':'USD','Text':'Rent','MainAccount':'110110','LedgerDimensionValuesJson':'{\\'MainAccount\\':\\'110110\\',\\'Department\\':\\'022\\'}'}," +
				"{'SourceKey':3,'GeneralJournalEntry':5002,'PostingType':'CustRevenue','AccountingCurrencyAmount':-5000,'IsCredit':'Yes','TransactionCurrencyCode':'USD','Text':'Invoice','MainAccount':'401100','LedgerDimensionValuesJson':'{\\'MainAccount\\':\\'401100\\',\\'Department\\':\\'030\\',\\'CostCenter\\':\\'007\\'}'}," +
				"{'SourceKey':4,'GeneralJournalEntry':5002,'PostingType':'CustBalance','AccountingCurrencyAmount':5000,'IsCredit':'No','TransactionCurrencyCode':'USD','Text':'Invoice','MainAccount':'110110','LedgerDimensionValuesJson':''}," +
				"{'SourceKey':5,'GeneralJournalEntry':5003,'PostingType':'Tax','AccountingCurrencyAmount':-77,'IsCredit':'Yes','TransactionCurrencyCode':'USD','Text':'Tax layer','MainAccount':'401100','LedgerDimensionValuesJson':'{\\'Department\\':\\'030\\',\\'CostCenter\\':\\'007\\'}'}]");
		}

		/// <summary>
		/// Rewrites the balances. Row 2 is a simulation voucher of 999 and row 4 belongs to company
		/// 20 with 70; period 1 of 5010/100 is still expected to equal the rent alone.
		/// </summary>
		private void IFSBalances(decimal rent)
		{
			string r = rent.ToString(System.Globalization.CultureInfo.InvariantCulture);
			Write("ifs", "GLBalances", "[" +
				"{'Company':'10','AccountingYear':2024,'AccountingPeriod':1,'YearPeriodKey':202401,'PostingCombinationId':1,'SimulationVoucher':'FALSE','Account':'5010','CodeB':'100','AmountBalance':" + r + ",'CurrAmountBalance':" + r + ",'CurrencyCode':'SEK'}," +
				"{'Company':'10','AccountingYear':2024,'AccountingPeriod':1,'YearPeriodKey':202401,'PostingCombinationId':1,'SimulationVoucher':'TRUE','Account':'5010','CodeB':'100','AmountBalance':999,'CurrAmountBalance':999,'CurrencyCode':'SEK'}," +
				"{'Company':'10','AccountingYear':2024,'AccountingPeriod':2,'YearPeriodKey':202402,'PostingCombinationId':2,'SimulationVoucher':'FALSE','Account':'3010','CodeB':'200','CodeC':'P1','AmountBalance':-5000,'CurrAmountBalance':-5000,'CurrencyCode':'SEK'}," +
				"{'Company':'20','AccountingYear':2024,'AccountingPeriod':1,'YearPeriodKey':202401,'PostingCombinationId':3,'SimulationVoucher':'FALSE','Account':'5010','CodeB':'100','AmountBalance':70,'CurrAmountBalance':70,'CurrencyCode':'SEK'}]");
		}

		private int CreateLink(DataSet admin, string procedure, string server, string database, string user, string password, string client, string secret)
		{
			// Passes the shared service and the fixed "ERP" argument in front of the caller's
			// values.
			return IntegrationTests.CreateLink(service, admin, procedure, "ERP", server, database, user, password, client, secret);
		}

		// Entity 0's link 0 to an ERP company, made as the client makes it (UpdateEntity).
		private void LinkEntity(DataSet admin, int link, string code, string company)
		{
			// The company value fills the last three arguments.
			IntegrationTests.LinkEntity(service, admin, link, code, company, company, company);
		}

		private static DataSet Options(string years)
		{
			// Wraps the shared options with an empty first argument and the fixed values 1 and -1,
			// varying only the years.
			return IntegrationTests.Options("", years, 1, -1);
		}

		// The posted figure of a book, account, segment 2 item and period of 2024 in entity 0.
		private decimal Figure(string book, string account, string segment2, int period)
		{
			return IntegrationTests.Figure(database, book, 2024, period, account, segment2);
		}

		private DataTable Sql(string query)
		{
			// Runs the query against this test's own database.
			return IntegrationTests.Sql(database, query);
		}

		private void Write(string connector, string name, string json)
		{
			// Writes into the same data folder that the constructor passed to StartErp.
			IntegrationTests.Write(data, connector, name, json);
		}
	}
}
