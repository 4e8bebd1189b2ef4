/*
 * Exercises the service's user, role, mapping and assignment web methods through xUnit tests that
 * log on as admin, build input DataSets by hand and read the results back through the matching Get
 * calls. The AddUser, SegmentItems and Summary helpers set up fixtures by calling the same
 * service, so each one asserts its own call's return count before handing back the stored ids. In
 * the status column of these rows, 1 adds a row, 2 changes it and 3 removes it, as the assertions
 * after each call show.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // Users, password changes, roles and permissions, user mapping and assignments, through
    // the web methods on a fresh database.
    [Collection("Database")]
    public class UsersTests
    {
        /// <summary>
        /// Set in the constructor, which xUnit runs before each test, so each test works on its own
        /// service from MiddleTierTests.FreshService.
        /// </summary>
        private readonly DalsaNex.DalsaNex service;

        public UsersTests()
        {
            service = MiddleTierTests.FreshService();
        }

        /// <summary>
        /// Builds a one-table DataSet whose columns are added by name only, so each is a string
        /// column, and each row array must match the column count and order.
        /// </summary>
        private static DataSet Set(string name, string[] columns, params object[][] rows)
        {
            var table = new DataTable(name);
            foreach (string column in columns)
                table.Columns.Add(column);
            foreach (object[] row in rows)
                table.Rows.Add(row);
            var set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        /// <summary>
        /// Fourteen columns; the object arrays passed with these columns must list their values in
        /// this order, with the password going into "sc".
        /// </summary>
        private static readonly string[] UserColumns = { "status", "user_id", "username", "windows_id", "email", "fullname", "pw_expired", "sc", "message", "readonly", "disabled", "role_id", "entity_id", "license_type" };

        /// <summary>
        /// Adds the user with status 1 and user_id 0, asserts one row was affected, then reads the
        /// new id back by username, so the id returned is the stored one.
        /// </summary>
        private int AddUser(DataSet admin, string name, string password)
        {
            Assert.Equal(1, service.UpdateUsers(admin, Set("Users", UserColumns, new object[] { 1, 0, name, "", name + "@example.com", "User " + name, 0, password, "", 0, 0, 0, 0, 1 })));
            return (int)service.GetUsers(admin, false).Tables["Users"].Select("username='" + name + "'")[0]["user_id"];
        }

        /// <summary>
        /// Success is judged only by GetUsersWithLogin returning exactly one user row for entity 0.
        /// </summary>
        private bool CanLogOn(string user, string password)
        {
            return service.GetUsersWithLogin(0, user, password, false).Tables["Users"].Rows.Count == 1;
        }

        // The administrator adds users, gives one a new role with permissions, maps and deletes a user.
        [Fact]
        public void UsersRolesMappingAndDeletion()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            int pat = AddUser(admin, "pat", "pat-1");
            int lee = AddUser(admin, "lee", "lee-1");
            // Users come back ordered by username, not by the order they were added.
            Assert.Equal(new[] { "admin", "lee", "pat" }, service.GetUsers(admin, false).Tables["Users"].Rows.Cast<DataRow>().Select(r => r["username"]));
            MiddleTierTests.LogOn(service, "pat", "pat-1");

            DataTable roles = service.GetRolesWithPermissions(admin).Tables["Roles"];
            DataRow role = roles.NewRow();
            // Copying the first role's values fills every column of the new row, including all
            // permission columns, before the overrides below.
            role.ItemArray = roles.Rows[0].ItemArray;
            role["role_id"] = -1;
            role["name"] = "Planner";
            role["status"] = 1;
            // Odd-numbered permissions get 1 and even ones 0, so permission1 reads back 1 and
            // permission2 reads back 0.
            for (int i = 1; i <= 36; i++)
                role["permission" + i] = (short)(i % 2);
            roles.Rows.Add(role);
            // One row for the role plus one for each of its 36 permissions.
            Assert.Equal(1 + 36, service.UpdateRoles(admin, roles.DataSet));
            DataSet read = service.GetRolesWithPermissions(admin);
            DataRow planner = read.Tables["Roles"].Select("name='Planner'")[0];
            Assert.Equal((short)1, planner["permission1"]);
            Assert.Equal((short)0, planner["permission2"]);
            Assert.Equal(36, read.Tables["PermissionSorting"].Rows.Count);

            planner["status"] = 2;
            planner["permission2"] = (short)1;
            // A status 2 update still counts the role and all 36 permissions, not only the changed
            // one.
            Assert.Equal(1 + 36, service.UpdateRoles(admin, read));
            Assert.Equal((short)1, service.GetRolesWithPermissions(admin).Tables["Roles"].Select("name='Planner'")[0]["permission2"]);

            // Read from the reloaded row, so this is the stored id rather than the -1 used on
            // insert.
            int plannerRole = (int)planner["role_id"];
            Assert.Equal(2, service.UpdateUsers(admin, Set("Users", UserColumns, new object[] { 2, pat, "pat", "", "pat@example.com", "Pat Planner", 0, "", "", 0, 0, plannerRole, 0, 1 })));
            Assert.Equal(plannerRole, service.GetUsers(admin, false).Tables["Users"].Select("user_id=" + pat)[0]["role_id"]);
            // The same user row passed to SetupMyDashboard also reports 2, yet the admin's
            // dashboard settings stay empty.
            Assert.Equal(2, service.SetupMyDashboard(admin, Set("Users", UserColumns, new object[] { 2, pat, "pat", "", "pat@example.com", "Pat Planner", 0, "", "", 0, 0, plannerRole, 0, 1 })));
            Assert.Empty(service.GetMyDashboardSettings(admin, 0).Tables["dashboard"].Rows);

            DataSet mapping = service.GetUserMapping(admin, lee);
            // The mapping table has no user_id column, so an expression column with the constant
            // value of lee's id supplies it on every row.
            mapping.Tables[0].Columns.Add("user_id", typeof(int), lee.ToString());
            mapping.Tables[0].Rows[0]["mapped"] = (short)0;
            Assert.Equal(1, service.UpdateUserMapping(admin, mapping));
            mapping = service.GetUserMapping(admin, lee);
            // After unmapping, the first row reads entity 0, mapped 0 and role -3.
            Assert.Equal(new object[] { 0, (short)0, -3 }, new[] { mapping.Tables[0].Rows[0]["entity_id"], mapping.Tables[0].Rows[0]["mapped"], mapping.Tables[0].Rows[0]["role_id"] });
            Assert.False(CanLogOn("lee", "lee-1"));
            // With true, GetUsers leaves out the unmapped user, and the unmapped user can no
            // longer log on.
            Assert.DoesNotContain(service.GetUsers(admin, true).Tables["Users"].Rows.Cast<DataRow>(), r => (int)r["user_id"] == lee);

            read = service.GetRolesWithPermissions(admin);
            read.Tables["Roles"].Select("name='Planner'")[0]["status"] = 3;
            // Removing the role counts just the role row, unlike the 37 counted on insert and
            // update.
            Assert.Equal(1, service.UpdateRoles(admin, read));
            Assert.Empty(service.GetRolesWithPermissions(admin).Tables["Roles"].Select("name='Planner'"));

            Assert.Equal(1, service.UpdateUsers(admin, Set("Users", UserColumns, new object[] { 3, pat, "pat", "", "", "", 0, "", "", 0, 0, 0, 0, 1 })));
            Assert.Empty(service.GetUsers(admin, false).Tables["Users"].Select("user_id=" + pat));
            Assert.False(CanLogOn("pat", "pat-1"));
        }

        // A new role whose permission flag is empty is rolled back whole, and only the role that
        // is stored is logged.
        [Fact]
        public void NewRoleWithAnEmptyPermissionIsNotStored()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            DataTable roles = service.GetRolesWithPermissions(admin).Tables["Roles"];
            foreach (string name in new[] { "Planner", "Broken" })
            {
                DataRow role = roles.NewRow();
                role.ItemArray = roles.Rows[0].ItemArray;
                // Each new role gets a distinct negative id: with n existing rows, Planner gets -n
                // and Broken -(n+1), because Planner is added before Broken's id is taken.
                role["role_id"] = -roles.Rows.Count;
                role["name"] = name;
                role["status"] = 1;
                roles.Rows.Add(role);
            }
            roles.Select("name='Broken'")[0]["permission10"] = DBNull.Value;
            // Only Planner's 1 + 36 rows are counted; Broken with its null permission10 adds
            // nothing.
            Assert.Equal(1 + 36, service.UpdateRoles(admin, roles.DataSet));
            Assert.Single(service.GetRolesWithPermissions(admin).Tables["Roles"].Select("name='Planner'"));
            Assert.Empty(service.GetRolesWithPermissions(admin).Tables["Roles"].Select("name='Broken'"));
            // Exactly one Security-Roles activity is written, naming Planner, so the rolled-back
            // role leaves no log entry.
            Assert.Equal(new object[] { "Planner" }, IntegrationTests.Sql(MiddleTierTests.DatabaseFile, "select activity_string1 from activities where feature='Security-Roles'").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        // A user changes their own password (the old one must match); the history refuses a recent one.
        [Fact]
        public void PasswordChangeAndHistory()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            Assert.Equal(1, service.StoreIntSetting(admin, 2, true, 3));
            int pat = AddUser(admin, "pat", "one");
            DataSet session = MiddleTierTests.LogOn(service, "pat", "one");
            // A PasswordTable sent with the user's own session is read as a password change, with
            // the old password checked before the new one is stored.
            Func<string, string, int> change = (old, now) =>
            {
                var table = new DataTable("PasswordTable");
                table.Columns.Add("entity_id", typeof(int));
                table.Columns.Add("user_id", typeof(int));
                table.Columns.Add("OldPassword");
                table.Columns.Add("NewPassword");
                table.Rows.Add(0, pat, old, now);
                var set = new DataSet();
                set.Tables.Add(table);
                return service.UpdateUsers(session, set);
            };
            // A wrong old password gives 0 and leaves "one" in force for the next call.
            Assert.Equal(0, change("wrong", "two"));
            Assert.Equal(1, change("one", "two"));
            Assert.True(CanLogOn("pat", "two"));
            Assert.False(CanLogOn("pat", "one"));
            Assert.Equal(1, change("two", "three"));
            // "two" was used two changes ago, so the history refuses it with -1, and "three" stays
            // valid.
            Assert.Equal(-1, change("three", "two"));
            Assert.True(CanLogOn("pat", "three"));
        }

        // Segment items added with UpdateSegments: (segment, code, label); returns their item ids.
        private int[] SegmentItems(DataSet admin, params object[][] items)
        {
            var ids = new int[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                int segment = (int)items[i][0];
                // Table names carry the segment number padded to two digits, so segment 1 gives
                // "segment01".
                var t = new DataTable("segment" + segment.ToString("00"));
                foreach (string c in new[] { "status", "item_id", "code", "label", "alt_label", "inactive", "is_summary", "orig_label" })
                    t.Columns.Add(c);
                t.Columns.Add("item_type", typeof(int));
                // A new item: status 1, item_id -1, not inactive, not a summary, orig_label equal
                // to label, item_type 0.
                t.Rows.Add(1, -1, items[i][1], items[i][2], "", 0, 0, items[i][2], 0);
                var set = new DataSet();
                set.Tables.Add(t);
                Assert.Equal(1, service.UpdateSegments(admin, segment, set, -1, -1, false));
                // The id is found by code, so codes must be unique within a segment.
                ids[i] = (int)service.GetSegments(admin, segment, -1).Tables[0].Select("code='" + items[i][1] + "'")[0]["item_id"];
            }
            return ids;
        }

        // A summary of segment 1 over the given items, stored with StoreTreeParents and StoreTree.
        private int Summary(DataSet admin, string code, string label, params int[] children)
        {
            var parents = new DataTable("RollupParentsData");
            parents.Columns.Add("parent_id", typeof(int));
            foreach (string c in new[] { "status", "code", "name", "alt_label", "item_type", "inactive", "comment", "is_root" })
                parents.Columns.Add(c);
            // Parent id -2 with status 1 marks a new summary; item_type 1 and is_root 0 follow.
            parents.Rows.Add(-2, 1, code, label, "", 0, 0, "", 0);
            var set = new DataSet();
            set.Tables.Add(parents);
            // The stored summary id comes back in the first row of the result, parsed through
            // ToString so any column type works.
            int summary = int.Parse(service.StoreTreeParents(admin, 0, 1, -1, set, false).Tables[0].Rows[0]["parent_id"].ToString());
            var tree = new DataTable("RollupsTreeData");
            foreach (string c in new[] { "parent_id", "child_id", "multiplier" })
                tree.Columns.Add(c);
            foreach (int child in children)
                tree.Rows.Add(summary, child, 1);
            var linked = new DataTable("RollupParentsData");
            linked.Columns.Add("parent_id");
            linked.Rows.Add(summary);
            var links = new DataSet();
            links.Tables.Add(tree);
            links.Tables.Add(linked);
            // StoreTree reports one stored link per child.
            Assert.Equal(children.Length, service.StoreTree(admin, 0, 1, -1, links, false));
            return summary;
        }

        private static object[] Assignment(int status, int assign, int company, int account, int inactive)
        {
            // Fifteen values in the assignment column order: status, assign_id, eleven segment
            // ids, inactive and comment; segments 02 to 10 get -1.
            return new object[] { status, assign, company, account, -1, -1, -1, -1, -1, -1, -1, -1, -1, inactive, "" };
        }

        // An assignment names one item a segment; a summary covers the items under it; the
        // session's user is checked against their own assignments.
        [Fact]
        public void AssignmentsFlattenedAndChecked()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            // Two segment definitions with Status 2: segment 0 for companies and segment 1 for
            // accounts, the latter flagged natural_account.
            DataSet segments = Set("segments", new[] { "entity_id", "segment_id", "code", "label", "default_code", "max_length", "presum", "active", "natural_account", "variable_length", "default_summary", "default_item", "acct_drill_label", "Status" },
                new object[] { 0, 0, "CO", "Company", "", 10, 0, 1, 0, 0, -1, -1, 0, 2 }, new object[] { 0, 1, "ACC", "Account", "", 10, 0, 1, 1, 0, -1, -1, 0, 2 });
            Assert.Equal(2, service.UpdateSegmentDefinitions(admin, segments));
            // items[0] and items[1] are companies in segment 0; items[2] (Sales) and items[3]
            // (Travel) are accounts in segment 1.
            int[] items = SegmentItems(admin, new object[] { 0, "C1", "Company One" }, new object[] { 0, "C2", "Company Two" }, new object[] { 1, "4000", "Sales" }, new object[] { 1, "5100", "Travel" });
            int expenses = Summary(admin, "EXP", "Expenses", items[3]);
            int pat = AddUser(admin, "pat", "pat-1");
            // Columns segment_id00 to segment_id10, padded to two digits, between status/assign_id
            // and inactive/comment.
            string[] columns = new[] { "status", "assign_id" }.Concat(Enumerable.Range(0, 11).Select(i => "segment_id" + i.ToString("00"))).Concat(new[] { "inactive", "comment" }).ToArray();
            // C1 gets the Expenses summary, C2 gets Sales directly.
            Assert.Equal(2, service.SetUserAssignments(admin, Set("UserAssignments", columns, Assignment(1, 0, items[0], expenses, 0), Assignment(1, 0, items[1], items[2], 0)), pat));

            DataSet read = service.GetUserAssignments(admin, pat, -1, 0);
            // Each row shows the company code, the account or summary code and its label.
            Assert.Equal(new[] { "C1 EXP Expenses", "C2 4000 Sales" }, read.Tables["UserAssignments"].Rows.Cast<DataRow>().Select(r => r["segment_code00"] + " " + r["segment_code01"] + " " + r["segment_label01"]));

            DataSet session = MiddleTierTests.LogOn(service, "pat", "pat-1");
            // The check table names its columns segment_id0 to segment_id10 without padding, and
            // all segments but the first two are 0.
            Func<int, int, int> check = (company, account) =>
                service.CheckUserAssignments(session, Set("CheckAssignments", Enumerable.Range(0, 11).Select(i => "segment_id" + i).ToArray(), new object[] { company, account, 0, 0, 0, 0, 0, 0, 0, 0, 0 }));
            // C1 with Travel passes because Travel sits under the Expenses summary assigned to C1.
            Assert.Equal(1, check(items[0], items[3]));
            Assert.Equal(1, check(items[1], items[2]));
            // C1 with Sales fails: Sales is assigned only to C2.
            Assert.Equal(0, check(items[0], items[2]));

            DataTable rows = read.Tables["UserAssignments"];
            // The first assignment is removed and the second marked inactive in the same call.
            rows.Rows[0]["status"] = 3;
            rows.Rows[1]["status"] = 2;
            rows.Rows[1]["inactive"] = 1;
            Assert.Equal(2, service.SetUserAssignments(admin, read, pat));
            // An inactive assignment no longer passes the check, even though, as the next line
            // shows, it is still listed.
            Assert.Equal(0, check(items[1], items[2]));
            Assert.Equal(1, service.GetUserAssignments(admin, pat, -1, 0).Tables[0].Rows.Count);
        }
    }
}
