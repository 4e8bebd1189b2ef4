/*
 * Tests form definitions, folders, visibility and locks through the web service, against a
 * database rebuilt for each test with no fixture. Tests either build DataSets by hand with untyped
 * columns, or read a DataSet from a Get method, change its rows and post it back. AddUser creates
 * a second session, so visibility and locks can be seen from another user. Results are checked by
 * return values, by what the Get methods list afterwards, or by SQL straight on the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // Input form definitions (folders, headers, visibility, duplicate, rename, delete), and
    // lock administration (set edit locks, input entry locks), through the web methods on a
    // fresh database.
    [Collection("Database")]
    public class InputsTests
    {
        /// <summary>
        /// Holds the service instance shared by the calls of a single test.
        /// </summary>
        private readonly DalsaNex.DalsaNex service;
        private readonly DataSet admin;

        /// <summary>
        /// xUnit builds a new instance per Fact, so each test starts from a fresh database and an
        /// admin session.
        /// </summary>
        public InputsTests()
        {
            service = MiddleTierTests.FreshService();
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
        }

        // Adds a user of entity 0 with role 0 (UpdateUsers) and logs it on.
        private DataSet AddUser(string name)
        {
            DataTable added = new DataTable("Users");
            foreach (string column in new[] { "status", "username", "windows_id", "email", "fullname", "pw_expired", "sc", "message", "readonly", "disabled", "role_id", "entity_id", "license_type" })
                added.Columns.Add(column);
            // Values follow the column order. The "sc" column holds the password "pw" used for the
            // log-on below.
            added.Rows.Add(1, name, "", "", name, 0, "pw", "", 0, 0, 0, 0, 2);
            DataSet addSet = new DataSet();
            addSet.Tables.Add(added);
            Assert.Equal(1, service.UpdateUsers(admin, addSet));
            return MiddleTierTests.LogOn(service, name, "pw");
        }

        private DataTable Tree()
        {
            // Returns the form tree as admin sees it, with the same arguments that leave the list
            // unfiltered.
            return service.GetInputTree(admin, 0, -1).Tables["InputTreeData"];
        }

        // A form in a folder, its header and visibility read back, duplicated, renamed, the
        // copy deleted.
        [Fact]
        public void DefineDuplicateRenameAndDeleteAForm()
        {
            int folder = service.InsertInputFolder(admin, -1, "Operating");
            Assert.True(folder > 0);
            int form = service.InsertInputDefinitionHeader(admin, folder, "OPEX", "Operating expenses");
            Assert.True(form > 0);
            Assert.Equal(form, service.LookupInputDefinition(admin, "OPEX"));
            Assert.Equal("Operating expenses", service.LookupInputDefinitionLabel(admin, form));
            // child_is_folder=0 picks the form row out of the folder and form rows.
            DataRow inTree = Tree().Select("child_is_folder=0").Single();
            Assert.Equal(new object[] { form, "OPEX", folder }, new object[] { Convert.ToInt32(inTree["child"]), inTree["name"], Convert.ToInt32(inTree["parent"]) });

            int lines = service.InsertLinesHeader(admin, -1, "PL", "Profit and loss");
            int columns = service.InsertColumnHeader(admin, -1, "M12", "Months");
            DataSet columnSet = service.GetColumns(admin, columns);
            DataTable columnRows = columnSet.Tables["Columns"];
            foreach (string code in new[] { "C1", "C2", "H1" })
            {
                DataRow column = columnRows.NewRow();
                foreach (DataColumn c in columnRows.Columns)
                    column[c] = c.DataType == typeof(string) ? "" : c.ColumnName.StartsWith("segment_id") ? -1 : Convert.ChangeType(0, c.DataType);
                column["set_id"] = columns;
                column["sequence"] = columnRows.Rows.Count + 1;
                column["code"] = code;
                // Only H1 is flagged as an HR input column.
                column["hr_input"] = code == "H1" ? 1 : 0;
                columnRows.Rows.Add(column);
            }
            Assert.Equal(3, service.UpdateColumns(admin, columnSet));

            // The definition set read here is changed in place and posted back whole.
            DataSet definition = service.GetInputDefinitions(admin, 3, form, true, 0);
            DataRow header = definition.Tables["InputDef"].Rows.Cast<DataRow>().Single();
            header["comment"] = "Monthly entry";
            header["use_line_items"] = 1;
            header["lines_id"] = lines;
            header["columns_id"] = columns;
            DataTable capital = definition.Tables["capital_type_def"];
            DataRow type = capital.NewRow();
            foreach (DataColumn c in capital.Columns)
                type[c] = c.DataType == typeof(string) ? (object)"" : c.DataType == typeof(Guid) ? (object)Guid.NewGuid() : c.DataType == typeof(DateTime) ? (object)DateTime.Now : 0;
            type["name"] = "PC";
            type["label"] = "Computers";
            type["useful_life"] = 36;
            type["input_def_id"] = form;
            type["status"] = 1;
            capital.Rows.Add(type);
            Assert.Equal(1, service.UpdateInputDefinitionHeader(admin, definition));

            DataTable visibility = new DataTable("Visibility");
            foreach (string column in new[] { "item_id", "user_id", "comment", "can_generate" })
                visibility.Columns.Add(column);
            // user_id -32768 is read back below as visibility type All.
            visibility.Rows.Add(form, -32768, "everyone", 1);
            DataSet visibilitySet = new DataSet();
            visibilitySet.Tables.Add(visibility);
            Assert.Equal(1, service.UpdateInputVisibility(admin, visibilitySet));

            definition = service.GetInputDefinitions(admin, 0, form, false, 0);
            Assert.Equal("Monthly entry", definition.Tables["InputDef"].Rows[0]["comment"]);
            Assert.Equal(36, definition.Tables["capital_type_def"].Rows.Cast<DataRow>().Single()["useful_life"]);
            Assert.Equal("All", definition.Tables["Visibility"].Rows.Cast<DataRow>().Single()["vistype"]);
            Assert.Single(service.GetInputList(admin, 3, 1).Tables["InputDef"].Rows);
            Assert.Equal("PL", definition.Tables["InputDef"].Rows[0]["lines_name"]);
            Assert.Equal("OPEX", service.GetLinesWhereUsed(admin, lines, 0).Tables["where_used"].Rows.Cast<DataRow>().Single()["name"]);
            Assert.Equal("OPEX", service.GetColumnsWhereUsed(admin, columns, 0).Tables["where_used"].Rows.Cast<DataRow>().Single()["name"]);
            // The column set has three columns, one of them H1 with hr_input, and the count is 1.
            Assert.Equal(1, service.GetInputDetailPeriodCount(admin, columns));

            // The copy gets a higher id, keeps the comment and the capital type, and the type gets
            // a new capital_type_uid.
            int copy = service.DuplicateInput(admin, folder, "OPEX2", "Operating expenses (copy)", form);
            Assert.True(copy > form);
            Assert.Equal("Monthly entry", service.GetBasicInputDefinition(admin, 0, copy, false, 0).Tables["InputDef"].Rows[0]["comment"]);
            DataRow copiedType = service.GetInputDefinitions(admin, 0, copy, false, 0).Tables["capital_type_def"].Rows.Cast<DataRow>().Single();
            Assert.Equal("PC", copiedType["name"]);
            Assert.NotEqual(type["capital_type_uid"], copiedType["capital_type_uid"]);
            service.RenameInput(admin, copy, "OPEX-B", "Operating expenses B");
            Assert.Equal(copy, service.LookupInputDefinition(admin, "OPEX-B"));
            // The folder now holds the form and its renamed copy.
            Assert.Equal(2, Tree().Select("child_is_folder=0 and [parent]=" + folder).Length);

            Assert.True(service.DeleteInput(admin, copy) > 0);
            // A name that is not found gives -1.
            Assert.Equal(-1, service.LookupInputDefinition(admin, "OPEX-B"));
            Assert.Equal(new[] { "OPEX" }, service.GetInputList(admin, 0, -1).Tables["InputDef"].Rows.Cast<DataRow>().Select(r => r["name"]).ToArray());
            Assert.Single(service.GetInputList(admin, 3, 1).Tables["InputDef"].Rows);
        }

        // Folders hold forms and folders; a deleted folder's contents move up to its parent.
        [Fact]
        public void FoldersMoveRenameAndDelete()
        {
            int plans = service.InsertInputFolder(admin, -1, "Plans");
            int sales = service.InsertInputFolder(admin, plans, "Sales");
            int form = service.InsertInputDefinitionHeader(admin, plans, "REV", "Revenue");
            // This moves the form out of Plans into Sales.
            service.UpdateInputFolder(admin, form, sales, 0);
            service.RenameInputFolder(admin, sales, "Sales 2027");
            DataTable tree = Tree();
            Assert.Equal(sales, Convert.ToInt32(tree.Select("child_is_folder=0").Single()["parent"]));
            Assert.Equal(plans, Convert.ToInt32(tree.Select("name='Sales 2027'").Single()["parent"]));

            // Deleting Sales moves REV up to Plans. The tree then holds only Plans and REV.
            service.DeleteInputFolder(admin, sales);
            tree = Tree();
            Assert.Equal(new[] { "Plans", "REV" }, tree.Rows.Cast<DataRow>().Select(r => r["name"]).ToArray());
            Assert.Equal(plans, Convert.ToInt32(tree.Select("child_is_folder=0").Single()["parent"]));
        }

        // A name already taken in the entity is refused (-1), as is a copy of no form; an empty label
        // adds nothing (0).
        [Fact]
        public void TakenNamesAndEmptyLabelsAreRefused()
        {
            int form = service.InsertInputDefinitionHeader(admin, -1, "OPEX", "Operating expenses");
            int other = service.InsertInputDefinitionHeader(admin, -1, "CAPEX", "Capital");
            Assert.Equal(-1, service.InsertInputDefinitionHeader(admin, -1, "OPEX", "Second"));
            // A copy under a name that is already taken is refused, as the insert above is.
            Assert.Equal(-1, service.DuplicateInput(admin, -1, "CAPEX", "Copy", form));
            Assert.Equal(-1, service.DuplicateInput(admin, -1, "NEW", "Copy", -1));
            Assert.Equal(0, service.InsertInputDefinitionHeader(admin, -1, "EMPTY", ""));
            Assert.Equal(new[] { "CAPEX", "OPEX" }, service.GetInputList(admin, 0, -1).Tables["InputDef"].Rows.Cast<DataRow>().Select(r => r["name"]).ToArray());
            Assert.Equal(2, Tree().Rows.Count);
            // An id that matches no form deletes nothing and returns 0.
            Assert.Equal(0, service.DeleteInput(admin, other + 10));
        }

        // With a role, the list and the tree hold the forms assigned to the user, to the role or to
        // everyone; the type filter keeps the forms of one kind of entry.
        [Fact]
        public void VisibilityAndEntryTypeFilterTheLists()
        {
            DataSet planner = AddUser("planner");
            int hr = service.InsertInputDefinitionHeader(admin, -1, "HR", "Staff");
            int opex = service.InsertInputDefinitionHeader(admin, -1, "OPEX", "Operating expenses");
            DataTable visibility = new DataTable("Visibility");
            foreach (string column in new[] { "item_id", "user_id", "comment", "can_generate" })
                visibility.Columns.Add(column);
            // The assignment goes to -5, noted as role 5, with can_generate 0.
            visibility.Rows.Add(hr, -5, "role 5", 0);
            DataSet visibilitySet = new DataSet();
            visibilitySet.Tables.Add(visibility);
            Assert.Equal(1, service.UpdateInputVisibility(admin, visibilitySet));
            DataSet badSet = visibilitySet.Copy();
            badSet.Tables[0].Rows[0]["user_id"] = -6;
            // The changed user id and the row with "yes" in can_generate make the update return 0.
            // input_assign still holds only -5, so neither row was kept.
            badSet.Tables[0].Rows.Add(hr, -7, "role 7", "yes");
            Assert.Equal(0, service.UpdateInputVisibility(admin, badSet));
            Assert.Equal(new[] { -5 }, IntegrationTests.Sql(MiddleTierTests.DatabaseFile, "select user_id from p_pln.input_assign").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
            DataSet definition = service.GetInputDefinitions(admin, 0, hr, false, 0);
            definition.Tables["InputDef"].Rows[0]["use_hr"] = 1;
            DataSet update = new DataSet();
            // A DataTable can belong to one DataSet only, so InputDef is copied before it is added
            // to the new set.
            update.Tables.Add(definition.Tables["InputDef"].Copy());
            Assert.Equal(1, service.UpdateInputDefinitionHeader(admin, update));

            // For the planner, argument 5 lists only HR and 4 lists nothing.
            Assert.Equal(new[] { "HR" }, service.GetInputList(planner, 5, -1).Tables["InputDef"].Rows.Cast<DataRow>().Select(r => r["name"]).ToArray());
            Assert.Empty(service.GetInputList(planner, 4, -1).Tables["InputDef"].Rows);
            Assert.Equal(new[] { "HR" }, service.GetInputTree(planner, 5, -1).Tables["InputTreeData"].Rows.Cast<DataRow>().Select(r => r["name"]).ToArray());
            // Admin with 0 as the last argument gets only HR, the form with use_hr set.
            Assert.Equal(new[] { "HR" }, service.GetInputList(admin, 0, 0).Tables["InputDef"].Rows.Cast<DataRow>().Select(r => r["name"]).ToArray());
            Assert.Equal(new[] { "HR" }, service.GetInputTree(admin, 0, 0).Tables["InputTreeData"].Rows.Cast<DataRow>().Select(r => r["name"]).ToArray());

            Assert.Equal(1, service.RemoveAllInputVisibility(admin, hr));
            Assert.Empty(service.GetInputList(planner, 5, -1).Tables["InputDef"].Rows);
            // With the assignments removed, the planner's tree with 0 holds both forms.
            Assert.Equal(2, service.GetInputTree(planner, 0, -1).Tables["InputTreeData"].Rows.Count);
        }

        // A new row of a definition table, every column zero or empty, then the values named.
        private static DataRow NewRow(DataTable table, params object[] values)
        {
            DataRow row = table.NewRow();
            foreach (DataColumn c in table.Columns)
                row[c] = c.DataType == typeof(string) ? "" : c.DataType == typeof(Guid) ? Guid.NewGuid() : c.DataType == typeof(DateTime) ? (object)DateTime.Now : Convert.ChangeType(0, c.DataType);
            // values alternate column name and value, so they must come in pairs.
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            table.Rows.Add(row);
            return row;
        }

        // The HR setup is saved and read one row per pay grade and pay type; custom entry types are
        // saved with the header too.
        [Fact]
        public void HrAndCustomSetupSavedWithTheHeader()
        {
            int form = service.InsertInputDefinitionHeader(admin, -1, "STAFF", "Staff plan");
            DataSet definition = service.GetInputDefinitions(admin, 0, form, true, 0);
            // The pay type fields go in the same row as the grade. On reading, they come back both
            // in that row and as a paytypes_def row.
            NewRow(definition.Tables["paygrade_def"], "input_def_id", form, "code", "G1", "label", "Grade 1", "base_salary", 52000m, "pay_type_id", 1, "ptcode", "REG", "ptlabel", "Regular", "pay_factor", 1m, "status", 1);
            NewRow(definition.Tables["custom_entry_types"], "input_def_id", form, "code", "TRAVEL", "label", "Travel", "status", 1);
            Assert.Equal(1, service.UpdateInputDefinitionHeader(admin, definition));

            definition = service.GetInputDefinitions(admin, 0, form, false, 0);
            DataRow grade = definition.Tables["paygrade_def"].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "G1", 52000m, 1, "REG", "Regular" }, new[] { grade["code"], grade["base_salary"], grade["pay_type_id"], grade["ptcode"], grade["ptlabel"] });
            Assert.Equal("REG", definition.Tables["paytypes_def"].Rows.Cast<DataRow>().Single()["code"]);
            Assert.Equal("TRAVEL", definition.Tables["custom_entry_types"].Rows.Cast<DataRow>().Single()["code"]);
        }

        // The employees that can be added to a form are the active ones of the employee list.
        [Fact]
        public void ActiveEmployeesCanBeAdded()
        {
            int form = service.InsertInputDefinitionHeader(admin, -1, "STAFF", "Staff plan");
            DataTable employees = new DataTable("InputSaveHRData");
            foreach (string column in new[] { "status", "emp_id", "name", "start_date", "default_hr_uid", "years_of_service", "inactive" })
                employees.Columns.Add(column);
            employees.Rows.Add(2, "E100", "Ann Lee", "2024-02-01", Guid.NewGuid(), 2, 0);
            // E200 is marked inactive and is left out of the list below.
            employees.Rows.Add(2, "E200", "Bo Chen", "2020-05-01", Guid.NewGuid(), 6, 1);
            DataSet master = new DataSet();
            master.Tables.Add(employees);
            service.SaveHRManagement(admin, master, false, true, form);
            Assert.Equal(new[] { "E100" }, service.GetEmployeeList(admin, form).Tables["hr_input"].Rows.Cast<DataRow>().Select(r => r["emp_id"]).ToArray());
        }

        private DataTable GetInputLock(DataSet session, int form, int segment)
        {
            // The form and a segment item are passed, with -1 for the other ten arguments.
            return service.GetInputLock(session, form, segment, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1).Tables["InputData"];
        }

        // A form's edit lock and entry locks, seen by a second user, listed and freed.
        [Fact]
        public void LocksAreSeenListedAndFreed()
        {
            DataSet planner = AddUser("planner");
            int form = service.InsertInputDefinitionHeader(admin, -1, "OPEX", "Operating expenses");
            // Opening the definition with true makes admin the holder, which the planner sees as
            // locked_by.
            service.GetInputDefinitions(admin, 0, form, true, 0);
            Assert.Equal("admin", service.GetInputDefinitions(planner, 0, form, true, 0).Tables["InputDef"].Rows[0]["locked_by"]);
            service.LockTree(admin, 0, true);
            // Set type 4 with set 0 is the tree lock taken just before, and type 5 is the form
            // lock.
            Assert.Equal(new[] { "4 0 Current admin", "5 " + form + " OPEX admin" }, service.GetSetLocks(admin, true).Tables["set_locks"].Rows.Cast<DataRow>()
                .Select(r => r["set_type"] + " " + r["set_id"] + " " + r["name"] + " " + r["username"]).ToArray());
            Assert.Empty(service.GetSetLocks(planner, false).Tables["set_locks"].Rows);
            // The planner cannot release admin's form lock (0), and clearing type 7 frees nothing.
            Assert.Equal(0, service.ReleaseInputLock(planner, form));
            Assert.Equal(0, service.ClearSetLocks(planner, 7, 0));
            // The planner can clear admin's tree lock (type 4).
            Assert.Equal(1, service.ClearSetLocks(planner, 4, 0));
            Assert.Equal(1, service.ReleaseInputLock(admin, form));
            Assert.Empty(service.GetSetLocks(admin, true).Tables["set_locks"].Rows);
            service.GetInputDefinitions(planner, 0, form, true, 0);
            // Admin clears the form lock the planner took on the line before.
            Assert.Equal(1, service.ClearSetLocks(admin, 5, form));

            DataRow mine = GetInputLock(admin, form, 7).Rows[0];
            Assert.Equal(0, mine["locked"]);
            DataRow theirs = GetInputLock(planner, form, 7).Rows[0];
            // The planner gets the same lock record as admin, shown as locked by admin.
            Assert.Equal(new object[] { mine["input_lock_id"], 1, "admin" }, new[] { theirs["input_lock_id"], theirs["locked"], theirs["username"] });
            Assert.Equal(0, GetInputLock(planner, form, 8).Rows[0]["locked"]);
            Assert.Equal(0, service.GetHRManagementLock(planner, true, form).Tables["InputData"].Rows[0]["locked"]);
            // Three entry locks are held: admin's on 7 and the planner's on 8 and the HR screen.
            // The planner's list without the flag shows two.
            Assert.Equal(3, service.GetInputLocks(admin, true).Tables["set_locks"].Rows.Count);
            Assert.Equal(2, service.GetInputLocks(planner, false).Tables["set_locks"].Rows.Count);

            // Releasing by lock id makes segment 7 free for the planner.
            Assert.Equal(1, service.ReleaseInputScreenLock(admin, (int)mine["input_lock_id"]));
            Assert.Equal(0, GetInputLock(planner, form, 7).Rows[0]["locked"]);
            Assert.Empty(service.GetInputLocks(admin, false).Tables["set_locks"].Rows);
        }
    }
}
