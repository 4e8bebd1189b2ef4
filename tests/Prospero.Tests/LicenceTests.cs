/*
 * Tests the middle tier's licence handling and administrator recovery against the shared SQLite
 * test database. Each test starts from a fresh database and logs on as the installed
 * administrator. Licence results from GetLicense are checked against NorneNia's LicenseValidator,
 * and one test writes straight into the entities table to plant a key the validator refuses. The
 * recovery test reads the unlock code straight from the reset_codes table, then uses it with the
 * request code on every recovery call.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // The licence (the trial key that GetLicense stores, and no other key taken),
    // and administrator recovery with a request code and its unlock code.
    [Collection("Database")]
    public class LicenceTests
    {
        private readonly DalsaNex.DalsaNex service;
        private readonly string file;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own freshly created
        /// database.
        /// </summary>
        public LicenceTests()
        {
            // Must be the same file that FreshService creates, because UnlockCode and the direct
            // update open it by this path.
            file = MiddleTierTests.DatabaseFile;
            service = MiddleTierTests.FreshService();
        }

        /// <summary>
        /// The table name picks the layout: "Users" gets the columns UpdateUsers reads, and any
        /// other name gets the four-column layout that AdminAddUser is given. Rows are positional,
        /// so in the viewer row below, -3 is role_id and 3 is license_type.
        /// </summary>
        private static DataSet Users(string table, params object[][] rows)
        {
            var set = new DataSet();
            DataTable users = set.Tables.Add(table);
            // Columns added by name alone are string-typed, so every value is stored as text.
            foreach (string column in table == "Users"
                ? new[] { "status", "username", "windows_id", "email", "fullname", "pw_expired", "sc", "message", "readonly", "disabled", "role_id", "entity_id", "license_type" }
                : new[] { "UserID", "SID", "Name", "sce" })
                users.Columns.Add(column);
            foreach (object[] row in rows)
                users.Rows.Add(row);
            return set;
        }

        // A fresh install gets a 30-day trial key; a made-up key is refused.
        [Fact]
        public void TrialKeyStoredAndMadeUpKeyRefused()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            DataSet licence = service.GetLicense(admin);
            DataRow key = licence.Tables["License"].Rows[0];
            string trial = key["license_key"].ToString();
            // Same prefix that NorneNiaTests expects from GetTrialLicense, which shows the stored
            // key is a trial key.
            Assert.StartsWith("1;1;1;1;1;0;0011;", NorneNia.LicenseValidator.ValidateLicense(trial));
            Assert.Equal(0, key["license_expired"]);
            Assert.Equal(30, key["license_expires_in"]);
            // The administrator is the only user at this point, so the type 1 count is 1.
            Assert.Equal(1, licence.Tables["LicenseCount"].Select("license_type=1")[0]["the_count"]);

            // A second read returns the stored key rather than a new trial, and its remaining days
            // come from IsKeyExpired.
            key = service.GetLicense(admin).Tables["License"].Rows[0];
            Assert.Equal(trial, key["license_key"]);
            Assert.Equal(NorneNia.LicenseValidator.IsKeyExpired(trial), key["license_expires_in"]);

            DataSet madeUp = new DataSet();
            madeUp.Tables.Add("License").Columns.Add("license_key");
            madeUp.Tables[0].Rows.Add("ABCDE-12345-FGHIJ-67890-KLMNO-12345-PQRST");
            Assert.Equal(0, service.UpdateLicense(admin, madeUp));
            // With the table renamed, even the valid trial key is not taken and the stored key is
            // unchanged, so only a table named License is read.
            madeUp.Tables[0].TableName = "Key";
            madeUp.Tables[0].Rows[0][0] = trial;
            Assert.Equal(0, service.UpdateLicense(admin, madeUp));
            Assert.Equal(trial, service.GetLicense(admin).Tables["License"].Rows[0]["license_key"]);
            madeUp.Tables[0].TableName = "License";
            Assert.Equal(1, service.UpdateLicense(admin, madeUp));

            // A stored key that NorneNia refuses is reported as expired.
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                new SQLiteCommand("update entities set license_key='ABCDE-12345-FGHIJ-67890-KLMNO-12345-PQRST' where entity_id=0", connection).ExecuteNonQuery();
            }
            key = service.GetLicense(admin).Tables["License"].Rows[0];
            // Both values are compared in one array: the expired flag is 1 and the remaining days
            // are 0.
            Assert.Equal(new object[] { 1, 0 }, new[] { key["license_expired"], key["license_expires_in"] });
        }

        // Saving the System entity as the client read it keeps its whole key, and the licence stays in force.
        [Fact]
        public void SavingSystemEntityKeepsWholeKey()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            string trial = service.GetLicense(admin).Tables["License"].Rows[0]["license_key"].ToString();
            DataTable entities = service.GetEntities(admin, false).Tables["Entities"];
            DataRow system = entities.Select("entity_id=0").Single();
            system["status"] = 2;
            system["name"] = "Head Office";
            var change = new DataSet();
            // Clone copies only the schema, and ImportRow keeps the row's values and row state
            // from the edit above.
            change.Tables.Add(entities.Clone());
            change.Tables[0].ImportRow(system);
            Assert.Equal(1, service.UpdateEntity(admin, 0, null, change));
            DataRow key = service.GetLicense(admin).Tables["License"].Rows[0];
            // The key comes back unchanged and still not expired, even though the row was saved
            // with a new status and name.
            Assert.Equal(new object[] { trial, 0 }, new[] { key["license_key"], key["license_expired"] });
        }

        // Users are counted under the fullest licence that their roles need, and listed by type.
        [Fact]
        public void UsersCountedByTheLicenceTheirRolesNeed()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            // Deputy is sent with licence type 2 but role 0, and viewer with type 3 and role -3.
            service.UpdateUsers(admin, Users("Users",
                new object[] { 1, "viewer", "", "", "Vic Viewer", 0, "pw", "", 0, 0, -3, 0, 3 },
                new object[] { 1, "deputy", "", "", "Dee Deputy", 0, "pw", "", 0, 0, 0, 0, 2 }));
            DataTable counts = service.GetLicense(admin).Tables["LicenseCount"];
            // Deputy is counted under type 1 with the administrator, giving 2, while viewer alone
            // is counted under type 3.
            Assert.Equal(2, counts.Select("license_type=1")[0]["the_count"]);
            Assert.Equal(1, counts.Select("license_type=3")[0]["the_count"]);
            DataTable byType = service.GetUsersByLicenseType(admin).Tables[0];
            Assert.Equal(new object[] { "admin", "deputy", "viewer" }, new[] { byType.Rows[0]["username"], byType.Rows[1]["username"], byType.Rows[2]["username"] });
        }

        // A request code, its unlock code from the database, a new administrator who
        // replaces the old one, and a password reset that the user logs on with.
        [Fact]
        public void AdministratorRecovery()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            service.UpdateUsers(admin, Users("Users", new object[] { 1, "planner", "", "", "Pat Planner", 0, "old-pw", "", 0, 0, -3, 0, 2 }));
            // A session of entity 0 for user -1, built without logging on, as the recovery tool
            // uses it.
            DataSet tool = MiddleTierTests.Session(0, 0, -1);
            // A string other than the request marker gets a set with no tables back.
            Assert.Empty(service.ResetCode(tool, "please").Tables);
            string request = service.ResetCode(tool, "<REQUEST_ACCESS_CODE>").Tables["resetcode"].Rows[0]["request_code"].ToString();
            Assert.Equal(8, request.Length);
            string unlock = UnlockCode(request);

            // With a wrong unlock code the panel comes back with no tables.
            Assert.Empty(service.GetAdminUserPanel(tool, "<REQUEST_ACCESS_CODE>", request, "WRONG123", 1).Tables);
            DataSet panel = service.GetAdminUserPanel(tool, "<REQUEST_ACCESS_CODE>", request, unlock, 1);
            Assert.Equal("admin", panel.Tables["adminPanel"].Rows[0]["username"]);
            Assert.Equal("planner", panel.Tables["adminPanel2"].Rows[0]["username"]);

            // The new user's id must be larger than the installed administrator's.
            int rescuer = service.AdminUserUpdate(tool, "<admin-code>", Users("AdminAddUser", new object[] { "rescuer", "", "Rae Rescuer", "r3scue" }), request, unlock);
            Assert.True(rescuer > 1);
            // A wrong unlock code refuses the update with 0.
            Assert.Equal(0, service.UpdateAdminUserPanel(tool, "<admin-code>", request, "WRONG123", 1, rescuer));
            Assert.Equal(1, service.UpdateAdminUserPanel(tool, "<admin-code>", request, unlock, 1, (int)panel.Tables["adminPanel2"].Rows[0]["user_id"]));
            panel = service.GetAdminUserPanel(tool, "<REQUEST_ACCESS_CODE>", request, unlock, 1);
            // After the promotion the administrator list holds only planner and rescuer, so the
            // installed admin was replaced.
            Assert.Equal(new object[] { "planner", "rescuer" }, new[] { panel.Tables["adminPanel"].Rows[0]["username"], panel.Tables["adminPanel"].Rows[1]["username"] });
            // Under the request marker instead of the admin code, AdminUserUpdate adds nobody and
            // returns 0.
            Assert.Equal(0, service.AdminUserUpdate(tool, "<REQUEST_ACCESS_CODE>", Users("AdminAddUser", new object[] { "x", "", "X", "x" }), request, unlock));

            int planner = (int)panel.Tables["adminPanel"].Rows[0]["user_id"];
            Assert.Equal(1, service.AdminPasswordReset(tool, planner, "n3w-pw"));
            // The old password no longer logs on: zero rows come back.
            Assert.Equal(0, service.GetUsersWithLogin(0, "planner", "old-pw", false).Tables["Users"].Rows.Count);
            MiddleTierTests.LogOn(service, "planner", "n3w-pw");
            MiddleTierTests.LogOn(service, "rescuer", "r3scue");
        }

        // The unlock code that the database holds for a request code, as its keeper hands it over.
        private string UnlockCode(string request)
        {
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                var command = new SQLiteCommand("select unlock_code from reset_codes where request_code=@r", connection);
                command.Parameters.AddWithValue("@r", request);
                // ExecuteScalar gives the first column of the first row, so an unknown request
                // code yields null.
                return (string)command.ExecuteScalar();
            }
        }
    }
}
