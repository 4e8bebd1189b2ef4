using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Xunit;

namespace Prospero.Tests
{
    // The middle tier's web methods, called in-process as the host calls them, on a fresh database
    // made from 005_DalsaNex/db/schema.sql (App.config names the file). Every test class that uses
    // that database is in the collection "Database", so that they run one after another.
    [Collection("Database")]
    public class MiddleTierTests
    {
        private readonly DalsaNex.DalsaNex service;

        public MiddleTierTests()
        {
            service = FreshService();
        }

        // The test database's file (App.config's connection string names it).
        internal static readonly string DatabaseFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prospero-test.db");

        // A fresh database made from schema.sql, with the fixture's T-SQL (GO between statements)
        // run after it, and the web service over it.
        internal static DalsaNex.DalsaNex FreshService(string fixture = "")
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string schema = Path.Combine(folder, "schema.sql");
            if (fixture.Length > 0)
            {
                File.WriteAllText(Path.Combine(folder, "schema-fixture.sql"), File.ReadAllText(schema) + "\nGO\n" + fixture);
                schema = Path.Combine(folder, "schema-fixture.sql");
            }
            SqlServerDatabase.Create("Data Source=" + DatabaseFile, schema);
            return new DalsaNex.DalsaNex();
        }

        // Fixture rows: a calendar of the twelve periods of 2026 for entity 0.
        internal static string Calendar2026()
        {
            string rows = "";
            for (int p = 1; p <= 12; p++)
                rows += "insert into gl_calendar(entity_id, fiscal_period, fiscal_year, description) values (0, " + p + ", 2026, 'P" + p + "')\nGO\n";
            return rows;
        }

        // A session set as the middle tier builds one for itself, for the given session, entity and user.
        internal static DataSet Session(decimal session, int entity, int user)
        {
            DataSet set = DalsaNex.EntitiesDataAdapter.CreateNonUserSession(null);
            DataRow row = set.Tables[0].Rows[0];
            row["SessionId"] = session;
            row["Entity"] = entity;
            row["User"] = user;
            return set;
        }

        private DataSet LogOn(string user, string password)
        {
            return LogOn(service, user, password);
        }

        // Logs on to entity 0 as the client does (GetUsersWithLogin, KeepAlive, SetupSession).
        internal static DataSet LogOn(DalsaNex.DalsaNex service, string user, string password)
        {
            DataTable users = service.GetUsersWithLogin(0, user, password, false).Tables["Users"];
            Assert.Equal(1, users.Rows.Count);
            DataSet session = Session(0, 0, (int)users.Rows[0]["user_id"]);
            decimal id = service.KeepAlive(session, "host", (int)users.Rows[0]["user_id"]);
            Assert.True(id > 0);
            session.Tables[0].Rows[0]["SessionId"] = id;
            Assert.Equal(1, service.SetupSession(session, true, 0));
            return session;
        }

        // Version, about and the calculation engine.
        [Fact]
        public void VersionAboutAndCalculation()
        {
            Assert.Equal(2.50327M, service.GetVersion());
            DataTable about = service.About(Session(0, 0, -1)).Tables["About"];
            Assert.Equal(new[] { "Server", "Database", "Calculation Engine" }, new[] { about.Rows[0]["Bit"], about.Rows[1]["Bit"], about.Rows[2]["Bit"] });
            Assert.Equal("2.50327", decimal.Parse(about.Rows[1]["About"].ToString()).ToString("0.#####"));
            Assert.StartsWith("Calculation engine", about.Rows[2]["About"].ToString());
            Assert.Equal("14", service.RunCalculation("2*(3+4)"));
            Assert.StartsWith("Error", service.RunCalculation("2*("));
        }

        // Log on with the installed administrator, keep a session, message, force out, log off.
        [Fact]
        public void LogOnSessionMessagesAndLogOff()
        {
            Assert.Equal(0, service.GetUsersWithLogin(0, "admin", "wrong", false).Tables["Users"].Rows.Count);
            DataSet admin = LogOn("admin", "admin");
            decimal id = (decimal)admin.Tables[0].Rows[0]["SessionId"];
            Assert.Equal(id, service.KeepAlive(admin, "host", 1));
            Assert.Equal(1, service.CheckUserLicense(admin, 1));
            Assert.Equal("SYSTEM", service.GetUserEntities(admin, 1, "admin").Tables[0].Rows[0]["entity_code"]);
            Assert.Equal((short)0, service.GetSystemLock(admin).Tables[0].Rows[0]["lock_enabled"]);
            Assert.Equal(1, service.GetCurrentUsers(admin, 0).Tables[0].Rows.Count);

            // A second user, added as the administrator adds one (UpdateUsers), logs on too.
            DataTable added = new DataTable("Users");
            foreach (string column in new[] { "status", "username", "windows_id", "email", "fullname", "pw_expired", "sc", "message", "readonly", "disabled", "role_id", "entity_id", "license_type" })
                added.Columns.Add(column);
            added.Rows.Add(1, "planner", "", "planner@example.com", "Pat Planner", 0, "s3cret", "", 0, 0, 0, 0, 2);
            DataSet addSet = new DataSet();
            addSet.Tables.Add(added);
            Assert.Equal(1, service.UpdateUsers(admin, addSet));
            DataSet planner = LogOn("planner", "s3cret");
            Assert.Equal(2, service.GetCurrentUsers(admin, 0).Tables[0].Rows.Count);

            Assert.Equal(2, service.SendMessage(admin, "", "Budgets close at noon"));
            Assert.Equal("/*admin*/Budgets close at noon", service.CheckMessage(planner));
            Assert.Equal("", service.CheckMessage(planner));

            Assert.False(service.CheckForceLogout(planner, true));
            Assert.Equal(2, service.ForceLogout(admin, "Locked for the year end", "Please log off"));
            Assert.True(service.CheckForceLogout(planner, true));
            Assert.Equal("/*admin*/Please log off", service.CheckMessage(planner));

            service.Logoff(admin);
            DataTable sessions = service.GetCurrentUsers(Session(0, 0, -1), 0).Tables[0];
            Assert.Empty(sessions.Select("session_id=" + id));
        }
    }
}
