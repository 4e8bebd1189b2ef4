using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Prospero.Tests
{
	// GL links and integration: the web methods in-process on a fresh database,
	// against the ERP stand-in (stubs/erp) started on a free port over a data folder written here.
	[Collection("Database")]
	public sealed class IntegrationTests : IDisposable
	{
		private readonly DalsaNex.DalsaNex service;
		private readonly string database;
		private readonly string data = DataFolder();
		private readonly Process erp;
		private readonly string erpUrl;

		public IntegrationTests()
		{
			service = FreshService(out database);

			// An Acumatica company: three accounts and retained earnings, a branch, subaccounts of one
			// segment, twelve periods of 2024, two ledgers, balances, a budget and transactions.
			Write("credentials", "{'username':'glreader','password':'Ledger#1','client_id':'prospero','client_secret':'s3cret'}");
			Write("company", "[{'AcctCD':'ACME','AcctName':'Acme Corp','LegalName':'Acme Corporation Ltd','BaseCuryID':'USD'}]");
			Write("PX_Objects_GL_FinPeriods_MasterFinYear", "[{'Year':'2024'}]");
			string periods = "";
			for (int p = 1; p <= 12; p++)
				periods += (p > 1 ? "," : "") + string.Format("{{'FinYear':'2024','PeriodNbr':'{0:00}','Descr':'Period {0}','StartDate':'2024-{0:00}-01T00:00:00','FinDate':'2024-{0:00}-28T00:00:00'}}", p);
			Write("PX_Objects_GL_FinPeriods_MasterFinPeriod", "[" + periods + "]");
			Write("Ledger", "[{'LedgerID':'1','LedgerCD':'ACTUAL','Descr':'Actuals'},{'LedgerID':'2','LedgerCD':'BUDGET','Descr':'Budget'}]");
			Write("Currency", "[{'CuryID':'USD','Description':'US Dollar','CurySymbol':'$','DecimalPlaces':'2'}]");
			Write("MSXGLSetup", "[{'RetainedEarningsAccount':'3000 ','YTDNetIncomeAccount':'3100'}]");
			Write("Dimension", "[{'DimensionID':'Branch','Descr':'Branch','Length':3},{'DimensionID':'Account','Descr':'Account','Length':4},{'DimensionID':'SubAccount','Descr':'Subaccount','Length':3}]");
			Write("Segment", "[{'DimensionID':'SubAccount','SegmentID':1,'Descr':'Department','Length':3}]");
			Write("SegmentValue", "[{'DimensionID':'SubAccount','SegmentID':1,'Value':'100','Descr':'Sales'},{'DimensionID':'SubAccount','SegmentID':1,'Value':'200','Descr':'Admin'}]");
			Write("PX_Objects_GL_Branch", "[{'BranchID':1,'BranchCD':'HQ','AcctName':'Head office'}]");
			Write("PX_Objects_GL_Account", "[{'AccountID':10,'AccountCD':'1000','Description':'Cash','Type':'A'},{'AccountID':30,'AccountCD':'3000','Description':'Retained earnings','Type':'Q'},{'AccountID':40,'AccountCD':'4000','Description':'Sales','Type':'I'},{'AccountID':60,'AccountCD':'6000','Description':'Rent','Type':'E'}]");
			Write("PX_Objects_GL_Sub", "[{'SubID':1,'SubCD':'100','Description':'Sales'},{'SubID':2,'SubCD':'200','Description':'Admin'}]");
			Write("GLHistory", "[{'LedgerID':1,'BranchID':1,'AccountID':30,'SubID':2,'FinPtdCredit':900,'FinPtdDebit':0,'FinBegBalance':-4100,'FinPeriodID':'202401','FinYear':'2024','CuryID':'USD'}]");
			Write("GLBudgetLineDetail", "[{'BranchID':1,'LedgerID':2,'AccountID':60,'SubID':2,'FinPeriodID':'202403','Amount':1300,'Budget_Name':'BUDGET','FinYear':'2024'}]");
			Transactions(1200m);

			erp = StartErp(data, out erpUrl);
			erpUrl += "acumatica/";
		}

		public void Dispose()
		{
			StopErp(erp, data);
		}

		// A GL link to an Acumatica company, its items, and an integration that brings in the
		// accounts as segment items, the figures as posted data and the transactions for drill-down;
		// a changed figure in the ERP arrives with the next run.
		[Fact]
		public void LinkListItemsAndIntegrateAcumatica()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			int link = CreateLink(admin, "Ledger#1");
			DataRow stored = service.GetGLLinks(admin).Tables["gl_links"].Select("gl_link_id=" + link)[0];
			Assert.Equal(erpUrl + "odata/", stored["gl_db_server"]);
			Assert.NotEqual("Ledger#1", stored["gl_uky"]);
			Assert.Equal("ACME", service.GetGLItems(admin, 2, link).Tables["gl_items_list"].Rows[0]["item"]);

			LinkEntity(admin, link);
			Assert.Equal("Acme ERP", service.GetEntityGLLinkList(admin, false).Tables["entity_gl_links"].Rows[0]["gl_link_label"]);
			Assert.Equal("2024", service.GetGLItems(admin, 3, 0).Tables["gl_items_list"].Rows[0]["item"]);
			Assert.Equal(new object[] { "ACTUAL", "BUDGET" }, Column(service.GetGLItems(admin, 0, 0).Tables["gl_items_list"], "item"));
			Assert.Equal(new object[] { "Branch", "Account", "Subaccount", "Department" }, Column(service.GetGLItems(admin, 1, 0).Tables["gl_items_list"], "item"));

			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Equal(new object[] { "1000", "3000", "4000", "6000" }, Column(Sql("select code from segment01 where entity_id=0 order by code"), "code"));
			Assert.Equal("Department", Sql("select label from segments where entity_id=0 and segment_id=2").Rows[0][0]);
			Assert.Equal(1200m, Figure("ACTUAL", "6000", "200", 1));
			Assert.Equal(-5000m, Figure("ACTUAL", "4000", "100", 2));
			Assert.Equal(1300m, Figure("BUDGET", "6000", "200", 3));
			Assert.Equal(-900m, Figure("ACTUAL", "3000", "200", 1));
			Assert.Equal(4, Sql("select * from gl_transactions where entity_id=0 and integration_id='ACMT'").Rows.Count);
			DataTable calendar = service.GetCalendar(admin).Tables["calendar"];
			Assert.Equal(12, calendar.Rows.Count);
			Assert.Equal(new DateTime(2024, 1, 28), calendar.Rows[0]["end_date"]);
			Assert.Equal(new object[] { "ACTUAL", "BUDGET" }, Column(service.GetBookCodes(admin, false).Tables["bookcodes"], "label"));
			Assert.Single(service.GetCurrencyDef(admin, false).Tables["currency_definition"].Select("code='USD'"));
			Assert.Single(Sql("select * from activities where activity_string1='GL' and feature='Integrate(F)'").Rows);

			// The rent changes in the ERP; the next run replaces the figure and the transactions.
			Transactions(1250m);
			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Equal(1250m, Figure("ACTUAL", "6000", "200", 1));
			Assert.Equal(4, Sql("select * from gl_transactions where entity_id=0").Rows.Count);
			// The retained-earnings account is mapped once, with the id that the ERP gives it.
			Assert.Equal(new object[] { 30 }, Column(Sql("select company_id from p_rpt.gl_d365companymap where entity_id=0 and map_type=3"), "company_id"));
		}

		// A transaction of the second period whose amount is not a number: the run stops with the
		// error in the event log and posts nothing, not the other periods; the same for a balance.
		[Fact]
		public void FailedTransactionOrBalancePostsNothing()
		{
			Write("GLTransaction", "[{'BranchID':1,'Module':'GL','BatchNbr':'GL001','LineNbr':1,'LedgerID':1,'AccountID':60,'SubID':2,'RefNbr':'R1','DebitAmt':1200,'CreditAmt':0,'TranType':'GLE','TranClass':'N','TranDesc':'Rent','TranDate':'2024-01-15T00:00:00','FinPeriodID':'202401','TranPeriodID':'202401'}," +
				"{'BranchID':1,'Module':'AR','BatchNbr':'AR001','LineNbr':1,'LedgerID':1,'AccountID':10,'SubID':1,'RefNbr':'INV1','DebitAmt':'5,000.00 USD','CreditAmt':0,'TranType':'INV','TranClass':'N','TranDesc':'Invoice','TranDate':'2024-02-10T00:00:00','FinPeriodID':'202402','TranPeriodID':'202402'}]");
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "Ledger#1"));
			service.Integrate(admin, Options("2024"));
			Assert.Empty(Sql("select * from period_data").Rows);
			Assert.Empty(Sql("select * from gl_transactions").Rows);
			Assert.NotEmpty(Sql("select * from events where feature='Integrate'").Rows);

			Transactions(1200m);
			Write("GLHistory", "[{'LedgerID':1,'BranchID':1,'AccountID':30,'SubID':2,'FinPtdCredit':'n/a','FinPtdDebit':0,'FinBegBalance':-4100,'FinPeriodID':'202401','FinYear':'2024','CuryID':'USD'}]");
			service.Integrate(admin, Options("2024"));
			Assert.Empty(Sql("select * from period_data").Rows);
			Assert.Empty(Sql("select * from gl_transactions").Rows);
		}

		// The scheduler's run: AutoIntegrate imports the scheduled entity's links with their saved settings.
		[Fact]
		public void AutoIntegrateRunsTheScheduledLinks()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "Ledger#1"));
			Assert.Equal(0, service.Integrate(admin, Options("2024", run: 0)));
			Assert.Equal(6, service.GetIntegrationSettings(admin, 0).Tables[0].Rows.Count);
			Assert.Empty(Sql("select * from period_data").Rows);

			Sql("insert into p_base.scheduler(entity_id,user_id,schedule_type,schedule_options) values(0,1,0,1)");
			Assert.Equal(1, service.AutoIntegrate());
			Assert.Equal(1200m, Figure("ACTUAL", "6000", "200", 1));
			Assert.Single(Sql("select * from activities where activity_string1 like 'AutoIntegrate(F)%'").Rows);
		}

		// Saving the entity without its GL links table (as a change of its name sends it) keeps its links.
		[Fact]
		public void EntitySaveWithoutLinksKeepsThem()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "Ledger#1"));
			DataTable entity = service.GetEntities(admin, false).Tables["Entities"].Copy();
			DataSet update = new DataSet();
			update.Tables.Add(entity);
			entity.Columns["status"].ReadOnly = false;
			entity.Rows[0]["status"] = 2;
			entity.Rows[0]["name"] = "System entity";
			Assert.Equal(1, service.UpdateEntity(admin, 0, null, update));
			Assert.Single(Sql("select * from entity_gl_link where entity_id=0").Rows);
		}

		// A scheduled entity without integration settings is passed over; the next schedule still runs.
		[Fact]
		public void AutoIntegrateSkipsAnEntityWithoutSettings()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "Ledger#1"));
			Assert.Equal(0, service.Integrate(admin, Options("2024", run: 0)));
			Sql("insert into p_base.scheduler(entity_id,user_id,schedule_type,schedule_options) values(5,1,0,1)");
			Sql("insert into p_base.scheduler(entity_id,user_id,schedule_type,schedule_options) values(0,1,0,1)");
			Assert.Equal(1, service.AutoIntegrate());
			Assert.Equal(1200m, Figure("ACTUAL", "6000", "200", 1));
		}

		// A run whose options cannot be read (an empty run flag) reports an error, not success.
		[Fact]
		public void UnreadableOptionsReportAnError()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "Ledger#1"));
			DataSet options = Options("2024");
			options.Tables[0].Rows[0]["run"] = "";
			Assert.Equal(-99999, service.Integrate(admin, options));
		}

		// Before the entity has a GL link, its items lists are empty.
		[Fact]
		public void NoItemsBeforeALink()
		{
			Assert.Empty(service.GetGLItems(MiddleTierTests.LogOn(service, "admin", "admin"), 3, 0).Tables);
		}

		// A wrong password: the ERP gives no token, the run stops with the error in the event log and
		// posts nothing.
		[Fact]
		public void WrongPasswordPostsNothing()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "wrong"));
			Assert.Empty(service.GetGLItems(admin, 3, 0).Tables);
			Assert.Equal(0, service.Integrate(admin, Options("2024")));
			Assert.Empty(Sql("select * from period_data").Rows);
			Assert.Empty(Sql("select * from segment01").Rows);
			Assert.NotEmpty(Sql("select * from events where feature='Integrate'").Rows);
		}

		// Link administration: an update keeps the credentials masked, a mapping is stored and read
		// back, and a removed link leaves its entities unlinked.
		[Fact]
		public void UpdateMapAndRemoveLinks()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			int link = CreateLink(admin, "Ledger#1");
			Assert.Equal(-1, service.CreateGLLink(admin, "No such", erpUrl, erpUrl, 999, false, "", "", "", "", "", ""));
			Assert.Equal(1, service.UpdateGLLink(admin, link, "Acme ERP 2", erpUrl + "odata/", erpUrl + "identity/connect/token", Integration(admin), false, "glreader", "Ledger#2", "prospero", "s3cret", "", ""));
			DataRow stored = service.GetGLLinks(admin).Tables["gl_links"].Rows[0];
			Assert.Equal("Acme ERP 2", stored["gl_link_label"]);
			Assert.NotEqual("Ledger#2", stored["gl_uky"]);

			DataTable mapping = new DataTable("gl_mapping");
			foreach (string column in new[] { "gl_link_id", "source_segment", "dest_segment", "source_start", "source_end", "default_item", "update_seg_labels" })
				mapping.Columns.Add(column);
			mapping.Rows.Add(0, 2, 3, 1, 3, -1, 1);
			DataSet mappingSet = new DataSet();
			mappingSet.Tables.Add(mapping);
			service.StoreIntegrationMapping(admin, mappingSet);
			Assert.Equal(3, service.GetIntegrationMapping(admin, 0).Tables["gl_mapping"].Rows[0]["dest_segment"]);

			LinkEntity(admin, link);
			Assert.Equal(1, service.RemoveGLLink(admin, link));
			Assert.Empty(service.GetGLLinks(admin).Tables["gl_links"].Rows);
			Assert.Empty(service.GetEntityGLLinkList(admin, false).Tables["entity_gl_links"].Rows);
		}

		// A mapping or settings with a value that is not a number are not stored, and the link keeps
		// the mapping and the settings it had.
		[Fact]
		public void FailedMappingAndSettingsKeepTheStoredOnes()
		{
			DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
			LinkEntity(admin, CreateLink(admin, "Ledger#1"));
			DataTable mapping = new DataTable("gl_mapping");
			foreach (string column in new[] { "gl_link_id", "source_segment", "dest_segment", "source_start", "source_end", "default_item", "update_seg_labels" })
				mapping.Columns.Add(column);
			mapping.Rows.Add(0, 2, 3, 1, 3, -1, 1);
			DataSet mappingSet = new DataSet();
			mappingSet.Tables.Add(mapping);
			service.StoreIntegrationMapping(admin, mappingSet);
			mapping.Rows[0]["dest_segment"] = 4;
			mapping.Rows.Add(0, 2, 5, "x", 3, -1, 1);
			service.StoreIntegrationMapping(admin, mappingSet);
			Assert.Equal(new object[] { 3 }, Column(service.GetIntegrationMapping(admin, 0).Tables["gl_mapping"], "dest_segment"));

			Assert.Equal(0, service.Integrate(admin, Options("2024", run: 0)));
			DataSet options = Options("2023", run: 0);
			options.Tables[0].Rows[0]["integrate_balances"] = "x";
			service.Integrate(admin, options);
			DataTable settings = service.GetIntegrationSettings(admin, 0).Tables[0];
			Assert.Equal(6, settings.Rows.Count);
			Assert.Equal("2024", settings.Select("setting_type=1")[0]["string_value"]);
		}

		private int Integration(DataSet admin)
		{
			return (int)service.GetGLIntegrations(admin).Tables["gl_integrations"].Select("proc_name='gl_integration_Acumatica'")[0]["gl_integrations_id"];
		}

		private int CreateLink(DataSet admin, string password)
		{
			return CreateLink(service, admin, "gl_integration_Acumatica", "Acme ERP", erpUrl + "odata/", erpUrl + "identity/connect/token", "glreader", password, "prospero", "s3cret");
		}

		// Entity 0's link 0 to the company ACME, made as the client makes it (UpdateEntity).
		private void LinkEntity(DataSet admin, int link)
		{
			LinkEntity(service, admin, link, "ACME", "Acme", "ACME", "Acme Corp");
			Assert.Equal("ACME", Sql("select gl_entity_code from entity_gl_link where entity_id=0 and sequence=0").Rows[0][0]);
		}

		private static DataSet Options(string years, int run = 1)
		{
			return Options("ACME", years, run, -1);
		}

		private void Transactions(decimal rent)
		{
			string r = rent.ToString(System.Globalization.CultureInfo.InvariantCulture);
			Write("GLTransaction", "[" +
				"{'BranchID':1,'Module':'GL','BatchNbr':'GL001','LineNbr':1,'LedgerID':1,'AccountID':60,'SubID':2,'RefNbr':'R1','DebitAmt':" + r + ",'CreditAmt':0,'TranType':'GLE','TranClass':'N','TranDesc':'Rent','TranDate':'2024-01-15T00:00:00','FinPeriodID':'202401','TranPeriodID':'202401'}," +
				"{'BranchID':1,'Module':'GL','BatchNbr':'GL001','LineNbr':2,'LedgerID':1,'AccountID':10,'SubID':2,'RefNbr':'R1','DebitAmt':0,'CreditAmt':" + r + ",'TranType':'GLE','TranClass':'N','TranDesc':'Rent','TranDate':'2024-01-15T00:00:00','FinPeriodID':'202401','TranPeriodID':'202401'}," +
				"{'BranchID':1,'Module':'AR','BatchNbr':'AR001','LineNbr':1,'LedgerID':1,'AccountID':10,'SubID':1,'RefNbr':'INV1','DebitAmt':5000,'CreditAmt':0,'TranType':'INV','TranClass':'N','TranDesc':'Invoice','TranDate':'2024-02-10T00:00:00','FinPeriodID':'202402','TranPeriodID':'202402'}," +
				"{'BranchID':1,'Module':'AR','BatchNbr':'AR001','LineNbr':2,'LedgerID':1,'AccountID':40,'SubID':1,'RefNbr':'INV1','DebitAmt':0,'CreditAmt':5000,'TranType':'INV','TranClass':'N','TranDesc':'Invoice','TranDate':'2024-02-10T00:00:00','FinPeriodID':'202402','TranPeriodID':'202402'}," +
				"{'BranchID':1,'Module':'GL','BatchNbr':'CON01','LineNbr':1,'LedgerID':1,'AccountID':40,'SubID':1,'RefNbr':'C1','DebitAmt':70,'CreditAmt':0,'TranType':'CON','TranClass':'N','TranDesc':'Consolidation','TranDate':'2024-02-10T00:00:00','FinPeriodID':'202402','TranPeriodID':'202402'}]");
		}

		// The posted figure of a book, account, department and period of 2024 in entity 0.
		private decimal Figure(string book, string account, string department, int period)
		{
			return Figure(database, book, 2024, period, account, department);
		}

		private DataTable Sql(string query)
		{
			return Sql(database, query);
		}

		private void Write(string name, string json)
		{
			Write(data, "acumatica", name, json);
		}

		// What every Integration*Tests class shares: a fresh database, the ERP stand-in over a data
		// folder, a GL link and entity 0's link to a company, the integration options, the figures
		// posted in period_data and queries through the stand-in's SqlConnection.

		// A fresh database (its file in database) and the web service over it.
		internal static DalsaNex.DalsaNex FreshService(out string database)
		{
			database = MiddleTierTests.DatabaseFile;
			return MiddleTierTests.FreshService();
		}

		// A new folder name under the temporary folder for the ERP stand-in's data.
		internal static string DataFolder()
		{
			return Path.Combine(Path.GetTempPath(), "prospero-erp-" + Guid.NewGuid().ToString("N"));
		}

		// The ERP stand-in started on a free port over the data folder; erpUrl is its root address.
		internal static Process StartErp(string data, out string erpUrl)
		{
			Directory.CreateDirectory(data);
			int port = FreePort();
			erpUrl = "http://127.0.0.1:" + port + "/";
			Process erp = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(MiddleTierHost.Root, "stubs", "erp", "bin", "ErpStandIn.exe") + "\" \"" + data + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
			erp.OutputDataReceived += (s, e) => { };
			erp.BeginOutputReadLine();
			for (int i = 0; i < 100 && !Listening(port); i++)
				System.Threading.Thread.Sleep(100);
			return erp;
		}

		internal static void StopErp(Process erp, string data)
		{
			erp.Kill();
			erp.WaitForExit();
			Directory.Delete(data, true);
		}

		// A data file of a connector's folder (name may hold a subfolder); ' stands for ".
		internal static void Write(string data, string connector, string name, string json)
		{
			string file = Path.Combine(data, connector, name + ".json");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, json.Replace('\'', '"'));
		}

		internal static int CreateLink(DalsaNex.DalsaNex service, DataSet admin, string procedure, string label, string server, string token, string user, string password, string clientId, string secret)
		{
			int integration = (int)service.GetGLIntegrations(admin).Tables["gl_integrations"].Select("proc_name='" + procedure + "'")[0]["gl_integrations_id"];
			int link = service.CreateGLLink(admin, label, server, token, integration, false, user, password, clientId, secret, "", "");
			Assert.True(link > 0);
			return link;
		}

		// Entity 0's link 0 to a company, made as the client makes it (UpdateEntity).
		internal static void LinkEntity(DalsaNex.DalsaNex service, DataSet admin, int link, string code, string comment, string company, string label)
		{
			DataSet entities = service.GetEntities(admin, false);
			DataSet update = new DataSet();
			DataTable entity = entities.Tables["Entities"].Copy();
			DataTable links = entities.Tables["entity_gl_links"].Clone();
			update.Tables.Add(entity);
			update.Tables.Add(links);
			entity.Columns["status"].ReadOnly = false;
			foreach (DataRow row in entity.Select("entity_id<>0"))
				entity.Rows.Remove(row);
			entity.Rows[0]["status"] = 2;
			entity.Rows[0]["is_gl_linked"] = 1;
			DataRow added = links.NewRow();
			foreach (DataColumn column in links.Columns)
				column.ReadOnly = false;
			added["entity_id"] = 0;
			added["sequence"] = 0;
			added["gl_link_id"] = link;
			added["gl_entity_code"] = code;
			added["inactive"] = 0;
			added["gl_link_comment"] = comment;
			added["company_code"] = company;
			added["company_label"] = label;
			added["company_item"] = -1;
			links.Rows.Add(added);
			service.UpdateEntity(admin, 0, null, update);
		}

		internal static DataSet Options(string company, string years, int run, int defaultItem)
		{
			DataTable options = new DataTable("IntegrationOptions");
			foreach (string column in new[] { "run", "link_num", "gl_entity_code", "batch_name", "integration_code", "integrate_segments", "integrate_balances", "year_filter", "period_filter", "book_filter", "clear_posted", "reverse_signs", "default_item", "reload_data_mart" })
				options.Columns.Add(column);
			options.Rows.Add(run, 0, company, "GL", "", 1, 1, years, "*", "*", 1, 0, defaultItem, 1);
			DataSet set = new DataSet();
			set.Tables.Add(options);
			return set;
		}

		// The posted figure of a book and a period of a year in entity 0 for the codes of segments 1
		// on (0 where none is posted).
		internal static decimal Figure(string database, string book, int year, int period, params string[] codes)
		{
			string sql = "select sum(d.amount) from period_data d inner join book_codes b on b.book_code_id=d.book_code_id";
			for (int n = 1; n <= codes.Length; n++)
				sql += " inner join segment0" + n + " s" + n + " on s" + n + ".item_id=d.seg0" + n + "_id and s" + n + ".code='" + codes[n - 1] + "'";
			object sum = Sql(database, sql + " where d.entity_id=0 and d.year=" + year + " and d.period=" + period + " and b.label='" + book + "'").Rows[0][0];
			return sum is DBNull ? 0m : Convert.ToDecimal(sum);
		}

		internal static DataTable Sql(string database, string query)
		{
			// The stand-in's SqlConnection (System.Data's has the same name).
			Type type = typeof(SqlServerDatabase).Assembly.GetType("System.Data.SqlClient.SqlConnection");
			using (DbConnection connection = (DbConnection)Activator.CreateInstance(type, "Data Source=" + database))
			{
				connection.Open();
				DbCommand command = connection.CreateCommand();
				command.CommandText = query;
				DataTable table = new DataTable();
				using (DbDataReader reader = command.ExecuteReader())
					table.Load(reader);
				return table;
			}
		}

		internal static object[] Column(DataTable table, string column)
		{
			object[] values = new object[table.Rows.Count];
			for (int i = 0; i < values.Length; i++)
				values[i] = table.Rows[i][column];
			return values;
		}

		private static bool Listening(int port)
		{
			try { using (new TcpClient("127.0.0.1", port)) return true; }
			catch (SocketException) { return false; }
		}

		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}
	}
}
