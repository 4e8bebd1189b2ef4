/*
 * Exercises the service's settings, preferences, dashboards, colours, system lock, events,
 * activities and bug reports. Each test logs on as admin against the service returned by
 * FreshService. Set builds the single-table DataSets these methods take, NewEntity adds a second
 * entity and Colour picks a colour row by id. The bug report test also opens the SQLite database
 * file directly, to check the stored titles and dates that the service does not return.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace Prospero.Tests
{
    // Settings, preferences, dashboards and colours; events, activities and bug
    // reports.
    [Collection("Database")]
    public class SettingsTests
    {
        private readonly DalsaNex.DalsaNex service;
        /// <summary>
        /// The database path used for the direct SQLite read at the end of the bug report test.
        /// </summary>
        private readonly string file;

        public SettingsTests()
        {
            file = MiddleTierTests.DatabaseFile;
            service = MiddleTierTests.FreshService();
        }

        /// <summary>
        /// Columns are added without a type, so they are string columns; each row must list its
        /// values in column order.
        /// </summary>
        private static DataSet Set(string table, string[] columns, params object[][] rows)
        {
            var set = new DataSet();
            DataTable t = set.Tables.Add(table);
            foreach (string column in columns)
                t.Columns.Add(column);
            foreach (object[] row in rows)
                t.Rows.Add(row);
            return set;
        }

        private static readonly string[] DashboardColumns = { "report_id", "source", "use_latest", "dashboard_type", "tile_size" };

        // A second entity, made as the administrator makes one (UpdateEntity); its id.
        private int NewEntity(DataSet admin)
        {
            // The entity_id of -1 marks the row as new.
            DataSet entity = Set("Entities", new[] { "status", "entity_id", "entity_code", "name", "license_key", "message", "readonly", "disabled", "use_company", "default_bgfile_name", "is_gl_linked", "custom_separator" },
                new object[] { 1, -1, "EAST", "East Region", "", "", 0, 0, 0, "", 0, "-" });
            service.UpdateEntity(admin, 0, null, entity);
            // The id is read from the row that was passed in, after UpdateEntity has run.
            return Convert.ToInt32(entity.Tables[0].Rows[0]["entity_id"]);
        }

        private static DataRow Colour(DataSet colours, int id)
        {
            // Takes the first row with that id; an id with no row throws.
            return colours.Tables["colors"].Select("color_id=" + id)[0];
        }

        // Settings stored, read and deleted; preferences and dashboards stored and read back;
        // colours changed.
        [Fact]
        public void SettingsPreferencesDashboardsAndColours()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            Assert.Equal(1, service.StoreIntSetting(admin, 40, true, 7));
            Assert.Equal(1, service.StoreStringSetting(admin, 41, false, "Q4 close"));
            // Storing setting 40 again overwrites it, so it reads back as disabled (0) with value
            // 8.
            Assert.Equal(1, service.StoreIntSetting(admin, 40, false, 8));
            DataRow setting = service.GetSetting(admin, 40).Tables["Settings"].Rows[0];
            Assert.Equal(new object[] { (short)0, 8 }, new[] { setting["is_enabled"], setting["numeric_value"] });
            Assert.Equal("Q4 close", service.GetEntitySetting(admin, 41, 0).Tables["Settings"].Rows[0]["string_value"]);
            Assert.Equal(2, service.GetSettings(admin).Tables["Settings"].Select("setting in (40,41)").Length);
            // A setting is deleted by its (setting, entity_id) pair.
            Assert.Equal(1, service.DeleteSetting(admin, Set("Settings", new[] { "setting", "entity_id" }, new object[] { 41, 0 })));
            Assert.Empty(service.GetSetting(admin, 41).Tables["Settings"].Rows);
            Assert.Equal(2.50327M, service.GetDatabaseVersion(admin));

            string[] preferenceColumns = { "setting_id", "setting_item", "setting_value" };
            service.StorePreferences(admin, Set("preferences", preferenceColumns, new object[] { 12, 0, 3 }, new object[] { 12, 1, 4 }));
            // Only item 1 of preference 12 is sent again, so it becomes 9 while item 0 keeps 3.
            service.StorePreferences(admin, Set("preferences", preferenceColumns, new object[] { 12, 1, 9 }));
            DataTable preferences = service.GetPreferences(admin).Tables[0];
            Assert.Equal(new object[] { 3, 9 }, new[] { preferences.Rows[0]["setting_value"], preferences.Rows[1]["setting_value"] });

            // Three rows are sent and the count is 2; the row with report_id -1 does not show in
            // the dashboard read back.
            Assert.Equal(2, service.SaveDashboard(admin, 1, Set("MyDashboard", DashboardColumns, new object[] { 30, 1, 1, 1, 2 }, new object[] { -1, 0, 0, 1, 1 }, new object[] { 31, 0, 0, 1, 1 })));
            DataTable dashboard = service.GetDashboard(admin, 1, 0).Tables["MyDashboard"];
            Assert.Equal(new object[] { 30, 31 }, new[] { dashboard.Rows[0]["report_id"], dashboard.Rows[1]["report_id"] });
            Assert.Equal((short)2, dashboard.Rows[0]["tile_size"]);
            Assert.Equal(2, service.GetMyDashboardSettings(admin, 1).Tables[0].Rows.Count);

            Assert.Equal(6, service.GetColors(admin).Tables["colors"].Rows.Count);
            // Only colours 1 and 2 are sent; each has its fore and back colour replaced.
            Assert.Equal(2, service.UpdateColors(admin, Set("colors", new[] { "color_id", "forecolor", "backcolor" }, new object[] { 1, 255, 65535 }, new object[] { 2, 0, 32768 })));
            DataSet colours = service.GetColors(admin);
            Assert.Equal(new object[] { 255, 65535, 32768 }, new[] { Colour(colours, 1)["forecolor"], Colour(colours, 1)["backcolor"], Colour(colours, 2)["backcolor"] });
        }

        // The system lock is settings -9999 (the lock) and -9998 (its message) of entity 0.
        [Fact]
        public void SystemLockFollowsItsSettings()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            Assert.Equal(1, service.StoreIntSetting(admin, -9999, true, 1));
            Assert.Equal(1, service.StoreStringSetting(admin, -9998, true, "Closed for the year end"));
            DataRow locked = service.GetSystemLock(admin).Tables[0].Rows[0];
            Assert.Equal(new object[] { (short)1, (short)1, "Closed for the year end" }, new[] { locked["lock_enabled"], locked["message_enabled"], locked["string_value"] });
            // Storing the lock setting disabled turns lock_enabled back to 0.
            service.StoreIntSetting(admin, -9999, false, 0);
            Assert.Equal((short)0, service.GetSystemLock(admin).Tables[0].Rows[0]["lock_enabled"]);
        }

        // A user's colours start from the entity's default, else the factory palette; a user's
        // scheme becomes the entity's default, and a reset brings the default back.
        [Fact]
        public void ColoursFallBackToTheEntityDefault()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            int east = NewEntity(admin);
            // The user session reuses admin's SessionId but points at the new entity.
            DataSet user = MiddleTierTests.Session((decimal)admin.Tables[0].Rows[0]["SessionId"], east, 1);
            string[] columns = { "color_id", "forecolor", "backcolor" };

            Assert.Equal(16777215, Colour(service.GetColors(user), 1)["backcolor"]);
            // The user's scheme becomes the entity default (12345) before it is changed to 999.
            // ResetColors(false) brings back 12345, ResetColors(true) brings back the palette
            // value first read, and entity 0 is never changed.
            service.UpdateColors(user, Set("colors", columns, new object[] { 1, 0, 12345 }));
            Assert.True(service.SetDefaultColors(user, false) > 0);
            service.UpdateColors(user, Set("colors", columns, new object[] { 1, 0, 999 }));
            Assert.Equal(999, Colour(service.GetColors(user), 1)["backcolor"]);
            service.ResetColors(user, false);
            Assert.Equal(12345, Colour(service.GetColors(user), 1)["backcolor"]);
            service.ResetColors(user, true);
            Assert.Equal(16777215, Colour(service.GetColors(user), 1)["backcolor"]);
            Assert.Equal(16777215, Colour(service.GetColors(admin), 1)["backcolor"]);
        }

        // A logged error shows in the events, log-on and changes in the activities; both are
        // cleared; a bug report is prepared and stored, an empty subject as it is.
        [Fact]
        public void EventsActivitiesAndBugReports()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            // Storing the text "blue" as a preference value is what logs the StoreUserPreferences
            // error event.
            service.StorePreferences(admin, Set("preferences", new[] { "setting_id", "setting_item", "setting_value" }, new object[] { 12, 0, "blue" }));
            DataTable events = service.GetEvents(admin).Tables["Events"];
            Assert.Equal("StoreUserPreferences", events.Rows[0]["feature"]);
            Assert.Equal("admin", events.Rows[0]["username"]);
            service.UpdateColors(admin, Set("colors", new[] { "color_id", "forecolor", "backcolor" }, new object[] { 1, 0, 1 }));
            DataTable activities = service.GetActivities(admin).Tables["Activities"];
            // Activities come back newest first: the colour change, then the log-on.
            Assert.Equal(new object[] { "Updated Color Settings", "Access" }, new[] { activities.Rows[0]["feature"], activities.Rows[1]["feature"] });

            // The time in days since 1900-01-01, one day back.
            decimal yesterday = (decimal)(DateTime.Now.AddDays(-1) - new DateTime(1900, 1, 1)).TotalDays;
            // No event is older than a day, so nothing is cleared; clearing all events then
            // removes the one error.
            Assert.Equal(0, service.ClearEvents(admin, false, yesterday));
            Assert.Equal(1, service.ClearEvents(admin, true, 0));
            Assert.Empty(service.GetEvents(admin).Tables["Events"].Rows);
            // yesterday + 2 is one day ahead, so both activities are older and both are cleared.
            Assert.Equal(2, service.ClearActivities(admin, false, yesterday + 2));
            Assert.Empty(service.GetActivities(admin).Tables["Activities"].Rows);

            DataSet report = Set("BugReport", new[] { "BugSubject", "BugDescription", "BugType" }, new object[] { "Totals & margins", "The total row is blank. ", "Defect" });
            string submission = service.PrepareFeedbackSubmission(admin, report);
            // The subject and comment are form-encoded: "&" becomes %26 and each space becomes +.
            Assert.Contains("&short_desc=Totals+%26+margins&$CATEGORY$=Defect&comment=The+total+row+is+blank.+", submission);
            service.ReportABug(admin, report, 7);
            report.Tables[0].Rows[0]["BugSubject"] = "";
            // An empty subject is stored as an empty title rather than being refused.
            service.ReportABug(admin, report, 8);
            var bugs = new DataTable();
            using (var connection = new SQLiteConnection("Data Source=" + file))
                new SQLiteDataAdapter("select bug_report_id, title, julianday('now','localtime') - julianday(report_date) age from bug_reports order by bug_report_id", connection).Fill(bugs);
            Assert.Equal(new object[] { 7, "Totals & margins", 8, "" }, new[] { bugs.Rows[0][0], bugs.Rows[0][1], bugs.Rows[1][0], bugs.Rows[1][1] });
            // The assertion expects report_date to be two days before local now, within 0.01 of a
            // day.
            Assert.InRange((double)bugs.Rows[0]["age"], 1.99, 2.01);
            // Storing bug reports adds no event.
            Assert.Empty(service.GetEvents(admin).Tables["Events"].Rows);
        }
    }
}
