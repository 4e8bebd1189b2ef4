using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // Job 5: users, password changes, roles and permissions, user mapping and assignments, through
    // the web methods on a fresh database.
    [Collection("Database")]
    public class UsersTests
    {
        private readonly DalsaNex.DalsaNex service;

        public UsersTests()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            SqlServerDatabase.Create("Data Source=" + Path.Combine(folder, "prospero-test.db"), Path.Combine(folder, "schema.sql"));
            service = new DalsaNex.DalsaNex();
        }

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

        private static readonly string[] UserColumns = { "status", "user_id", "username", "windows_id", "email", "fullname", "pw_expired", "sc", "message", "readonly", "disabled", "role_id", "entity_id", "license_type" };

        private int AddUser(DataSet admin, string name, string password)
        {
            Assert.Equal(1, service.UpdateUsers(admin, Set("Users", UserColumns, new object[] { 1, 0, name, "", name + "@example.com", "User " + name, 0, password, "", 0, 0, 0, 0, 1 })));
            return (int)service.GetUsers(admin, false).Tables["Users"].Select("username='" + name + "'")[0]["user_id"];
        }

        private bool CanLogOn(string user, string password)
        {
            return service.GetUsersWithLogin(0, user, password, false).Tables["Users"].Rows.Count == 1;
        }

        // Job 5: the administrator adds users, gives one a new role with permissions, maps and deletes a user.
        [Fact]
        public void UsersRolesMappingAndDeletion()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            int pat = AddUser(admin, "pat", "pat-1");
            int lee = AddUser(admin, "lee", "lee-1");
            Assert.Equal(new[] { "admin", "lee", "pat" }, service.GetUsers(admin, false).Tables["Users"].Rows.Cast<DataRow>().Select(r => r["username"]));
            MiddleTierTests.LogOn(service, "pat", "pat-1");

            DataTable roles = service.GetRolesWithPermissions(admin).Tables["Roles"];
            DataRow role = roles.NewRow();
            role.ItemArray = roles.Rows[0].ItemArray;
            role["role_id"] = -1;
            role["name"] = "Planner";
            role["status"] = 1;
            for (int i = 1; i <= 36; i++)
                role["permission" + i] = (short)(i % 2);
            roles.Rows.Add(role);
            Assert.Equal(1 + 36, service.UpdateRoles(admin, roles.DataSet));
            DataSet read = service.GetRolesWithPermissions(admin);
            DataRow planner = read.Tables["Roles"].Select("name='Planner'")[0];
            Assert.Equal((short)1, planner["permission1"]);
            Assert.Equal((short)0, planner["permission2"]);
            Assert.Equal(36, read.Tables["PermissionSorting"].Rows.Count);

            planner["status"] = 2;
            planner["permission2"] = (short)1;
            Assert.Equal(1 + 36, service.UpdateRoles(admin, read));
            Assert.Equal((short)1, service.GetRolesWithPermissions(admin).Tables["Roles"].Select("name='Planner'")[0]["permission2"]);

            int plannerRole = (int)planner["role_id"];
            Assert.Equal(2, service.UpdateUsers(admin, Set("Users", UserColumns, new object[] { 2, pat, "pat", "", "pat@example.com", "Pat Planner", 0, "", "", 0, 0, plannerRole, 0, 1 })));
            Assert.Equal(plannerRole, service.GetUsers(admin, false).Tables["Users"].Select("user_id=" + pat)[0]["role_id"]);

            DataSet mapping = service.GetUserMapping(admin, lee);
            mapping.Tables[0].Columns.Add("user_id", typeof(int), lee.ToString());
            mapping.Tables[0].Rows[0]["mapped"] = (short)0;
            Assert.Equal(1, service.UpdateUserMapping(admin, mapping));
            mapping = service.GetUserMapping(admin, lee);
            Assert.Equal(new object[] { 0, (short)0, -3 }, new[] { mapping.Tables[0].Rows[0]["entity_id"], mapping.Tables[0].Rows[0]["mapped"], mapping.Tables[0].Rows[0]["role_id"] });
            Assert.False(CanLogOn("lee", "lee-1"));
            Assert.DoesNotContain(service.GetUsers(admin, true).Tables["Users"].Rows.Cast<DataRow>(), r => (int)r["user_id"] == lee);

            Assert.Equal(1, service.UpdateUsers(admin, Set("Users", UserColumns, new object[] { 3, pat, "pat", "", "", "", 0, "", "", 0, 0, 0, 0, 1 })));
            Assert.Empty(service.GetUsers(admin, false).Tables["Users"].Select("user_id=" + pat));
            Assert.False(CanLogOn("pat", "pat-1"));
        }

        // A user changes their own password (the old one must match); the history refuses a recent one.
        [Fact]
        public void PasswordChangeAndHistory()
        {
            DataSet admin = MiddleTierTests.LogOn(service, "admin", "admin");
            Assert.Equal(1, service.StoreIntSetting(admin, 2, true, 3));
            int pat = AddUser(admin, "pat", "one");
            DataSet session = MiddleTierTests.LogOn(service, "pat", "one");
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
            Assert.Equal(0, change("wrong", "two"));
            Assert.Equal(1, change("one", "two"));
            Assert.True(CanLogOn("pat", "two"));
            Assert.False(CanLogOn("pat", "one"));
            Assert.Equal(1, change("two", "three"));
            Assert.Equal(-1, change("three", "two"));
            Assert.True(CanLogOn("pat", "three"));
        }
    }
}
