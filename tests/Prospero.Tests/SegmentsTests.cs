/*
 * Exercises the chart-of-accounts web methods of the service: segment definitions, segment items,
 * roll-up summaries and trees, tree scenarios, locks, and a second entity. Each test starts from
 * the service returned by FreshService and an admin session from LogOn, and passes that session as
 * the first argument of every call. The private helpers turn short object arrays into the DataSets
 * these methods take, filling every other column with fixed values. Summaries and StoreLinks both
 * work on tree scenario 0, segment 1, so a link can only name ids returned earlier by Summaries,
 * UpdateWildcardSummary or ItemId. Results are checked by reading back through GetSegments,
 * GetTree and FindInTree.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // The chart of accounts (segment definitions, segment items, roll-up trees), through the
    // web methods on a fresh database.
    [Collection("Database")]
    public class SegmentsTests
    {
        private readonly DalsaNex.DalsaNex service;
        private readonly DataSet admin;

        /// <summary>
        /// xUnit builds a new instance of the class for each [Fact], so every test gets its own
        /// service and admin session from here.
        /// </summary>
        public SegmentsTests()
        {
            service = MiddleTierTests.FreshService();
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
        }

        /// <summary>
        /// Each row gives (segment_id, code, label); the rest is fixed: entity 0, empty
        /// default_code, max_length 10, active 1, default_summary and default_item -1, Status 2.
        /// Columns are added without a type, so they are string columns and numbers are stored as
        /// their text.
        /// </summary>
        private static DataSet Definitions(params object[][] rows)
        {
            var t = new DataTable("segments");
            foreach (string c in new[] { "entity_id", "segment_id", "code", "label", "default_code", "max_length", "presum", "active", "natural_account", "variable_length", "default_summary", "default_item", "acct_drill_label", "Status" })
                t.Columns.Add(c);
            foreach (object[] r in rows)
                t.Rows.Add(0, r[0], r[1], r[2], "", 10, 0, 1, r[0].Equals(1) ? 1 : 0, 0, -1, -1, 0, 2);
            var set = new DataSet();
            set.Tables.Add(t);
            return set;
        }

        // A segment's items as UpdateSegments takes them: (status, item_id, code, label[, label before]).
        private static DataSet Items(int segment, params object[][] rows)
        {
            // The table name carries the segment number as two digits: segment 1 gives
            // "segment01".
            var t = new DataTable("segment" + segment.ToString("00"));
            foreach (string c in new[] { "status", "item_id", "code", "label", "alt_label", "inactive", "is_summary", "orig_label" })
                t.Columns.Add(c);
            t.Columns.Add("item_type", typeof(int));
            foreach (object[] r in rows)
                t.Rows.Add(r[0], r[1], r[2], r[3], "", 0, 0, r[r.Length - 1], 0);
            var set = new DataSet();
            set.Tables.Add(t);
            return set;
        }

        /// <summary>
        /// Reads every item of the segment and filters on the code; Single throws if no item or
        /// more than one has that code.
        /// </summary>
        private int ItemId(int segment, string code)
        {
            DataTable items = service.GetSegments(admin, segment, -1).Tables[0];
            return (int)items.Select("code='" + code + "'").Single()["item_id"];
        }

        // New summary items of tree scenario 0, segment 1, with StoreTreeParents: (temporary id, code, name).
        private DataTable Summaries(params object[][] rows)
        {
            // parent_id is typed int so the ids come back as numbers; every row is sent with
            // status 1 and is_root 0. The returned table carries the stored parent_id of each row,
            // in the order given, and callers read the real ids from it.
            var t = new DataTable("RollupParentsData");
            t.Columns.Add("parent_id", typeof(int));
            foreach (string c in new[] { "status", "code", "name", "alt_label", "item_type", "inactive", "comment", "is_root" })
                t.Columns.Add(c);
            foreach (object[] r in rows)
                t.Rows.Add(r[0], 1, r[1], r[2], "", 0, 0, "", 0);
            var set = new DataSet();
            set.Tables.Add(t);
            return service.StoreTreeParents(admin, 0, 1, -1, set, false).Tables[0];
        }

        /// <summary>
        /// Each link is (parent, child) or (parent, child, multiplier); a missing multiplier
        /// defaults to 1. The result is StoreTree's count.
        /// </summary>
        private int StoreLinks(params int[][] links)
        {
            var tree = new DataTable("RollupsTreeData");
            foreach (string c in new[] { "parent_id", "child_id", "multiplier" })
                tree.Columns.Add(c);
            var parents = new DataTable("RollupParentsData");
            parents.Columns.Add("parent_id");
            foreach (int[] l in links)
            {
                tree.Rows.Add(l[0], l[1], l.Length > 2 ? l[2] : 1);
                // The parents table lists each parent once: links {rev, sales} and {rev, services}
                // add rev a single time.
                if (parents.Select("parent_id=" + l[0]).Length == 0)
                    parents.Rows.Add(l[0]);
            }
            var set = new DataSet();
            set.Tables.Add(tree);
            set.Tables.Add(parents);
            return service.StoreTree(admin, 0, 1, -1, set, false);
        }

        // Define segments, add items, build a roll-up tree with a range, read, find, resum
        // and lock it, delete an item.
        [Fact]
        public void SegmentsItemsAndTrees()
        {
            // Three definitions sent give a count of 3, and they read back in the same order.
            Assert.Equal(3, service.UpdateSegmentDefinitions(admin, Definitions(new object[] { 0, "CO", "Company" }, new object[] { 1, "ACC", "Account" }, new object[] { 2, "DPT", "Department" })));
            DataTable defs = service.GetSegmentDefinitions(admin).Tables["segments"];
            Assert.Equal(new[] { "Company", "Account", "Department" }, defs.Rows.Cast<DataRow>().Select(r => r["label"].ToString()));

            Assert.Equal(1, service.UpdateSegments(admin, 0, Items(0, new object[] { 1, -1, "01", "Main company" }), -1, -1, false));
            // The count is the number of items added, one per row.
            Assert.Equal(3, service.UpdateSegments(admin, 1, Items(1, new object[] { 1, -1, "4000", "Sales" }, new object[] { 1, -1, "4100", "Services" }, new object[] { 1, -1, "6000", "Rent" }), -1, -1, false));
            var import = new DataTable("SegmentItems");
            foreach (string c in new[] { "code", "label", "alt_label", "inactive", "is_summary" })
                import.Columns.Add(c);
            import.Columns.Add("item_type", typeof(int));
            import.Rows.Add("4500", "Other income", "", 0, 0, 0);
            import.Rows.Add("6100", "Power", "", 0, 0, 0);
            Assert.Equal(2, service.ImportSegmentItems(admin, import, 1, false, false));
            // The items were added as 4000, 4100, 6000 and then imported as 4500, 6100, yet they
            // read back as 4000, 4100, 4500, 6000, 6100, in code order.
            Assert.Equal(new[] { "4000", "4100", "4500", "6000", "6100" }, service.GetSegments(admin, 1, -1).Tables[0].Rows.Cast<DataRow>().Select(r => r["code"].ToString()));
            Assert.Equal(5, service.GetSegmentIDs(admin, 1, false, false, false, 0, "", true, false, -1).Tables["segment01"].Rows.Count);
            // The range is inclusive of 4000 and stops before 6000, so it selects the three 4xxx
            // codes.
            Assert.Equal(new[] { "4000", "4100", "4500" }, service.GetSegmentRange(admin, 1, "4000", "4999", false).Tables[0].Rows.Cast<DataRow>().Select(r => r["code"].ToString()));

            DataTable summaries = Summaries(new object[] { -2, "REV", "Revenue" }, new object[] { -3, "TOT", "Total" });
            int rev = int.Parse(summaries.Rows[0]["parent_id"].ToString()), tot = int.Parse(summaries.Rows[1]["parent_id"].ToString());
            // The temporary ids -2 and -3 are replaced by stored ids that are also negative,
            // differ from -1 and differ from each other.
            Assert.True(rev < -1 && tot < -1 && rev != tot);
            // A range summary is made from the text "6000 TO 6999"; its id is negative like the
            // other summaries.
            int range = service.UpdateWildcardSummary(admin, 0, 1, -1, "6000 TO 6999", "Expenses", 0);
            Assert.True(range < -1);
            int sales = ItemId(1, "4000"), services = ItemId(1, "4100"), other = ItemId(1, "4500"), rent = ItemId(1, "6000");
            // REV holds Sales and Services, and TOT holds REV plus the expense range with
            // multiplier -1, giving four stored links.
            Assert.Equal(4, StoreLinks(new[] { rev, sales }, new[] { rev, services }, new[] { tot, rev }, new[] { tot, range, -1 }));

            DataSet tree = service.GetTree(admin, 0, 1, -1, false, -1);
            // The three parents are REV, TOT and the range summary.
            Assert.Equal(3, tree.Tables["RollupParentsData"].Rows.Count);
            DataTable rollups = tree.Tables["rollups"];
            // TOT is not a child of any link, so the root row (parent_id -1) points at it.
            Assert.Equal(tot, (int)rollups.Select("parent_id=-1").Single()["child_id"]);
            Assert.Equal(new[] { "4000", "4100" }, rollups.Select("parent_id=" + rev).Select(r => r["code"].ToString()));
            Assert.Equal(new[] { "4000", "4100" }, service.GetSubTree(admin, 0, 1, rev).Tables["rollups"].Select("parent_id=" + rev).Select(r => r["code"].ToString()));
            // FindInTree follows nested summaries: Sales is found under TOT through REV, and Rent
            // through the 6000–6999 range; 4500 is not under REV because REV holds only its two
            // explicit links.
            Assert.True(service.FindInTree(admin, 1, tot, sales));
            Assert.True(service.FindInTree(admin, 1, tot, rent));
            Assert.False(service.FindInTree(admin, 1, rev, other));
            // Resum and Reindex both return 0, and range membership still holds afterwards.
            Assert.Equal(0, service.Resum(admin, -1));
            Assert.Equal(0, service.Reindex(admin));
            Assert.True(service.FindInTree(admin, 1, tot, rent));

            // A second log-on as the same user gives a separate session, which is used to test the
            // tree lock.
            DataSet second = MiddleTierTests.LogOn(service, "admin", "admin");
            Assert.Equal("admin", service.LockTree(admin, 0, true).Tables["tree_lock"].Rows[0]["locked_by"]);
            // The lock taken by the first session is reported to the second, with the first
            // session's SessionId in edit_session.
            DataRow held = service.LockTree(second, 0, true).Tables["tree_lock"].Rows[0];
            Assert.Equal(admin.Tables[0].Rows[0]["SessionId"], held["edit_session"]);
            // A session that does not hold the lock releases nothing (0); the holder releases it
            // (1).
            Assert.Equal(0, service.ReleaseTreeLock(second, 0));
            Assert.Equal(1, service.ReleaseTreeLock(admin, 0));
            // After the release no lock row comes back for scenario 0.
            Assert.Equal(0, service.LockTree(second, 0, false).Tables["tree_lock"].Rows.Count);

            // Status 3 deletes the Services item, and the delete also removes its link under REV.
            Assert.Equal(1, service.UpdateSegments(admin, 1, Items(1, new object[] { 3, services, "4100", "Services" }), -1, -1, false));
            Assert.DoesNotContain("4100", service.GetSegments(admin, 1, -1).Tables[0].Rows.Cast<DataRow>().Select(r => r["code"].ToString()));
            Assert.Equal(new[] { "4000" }, service.GetTree(admin, 0, 1, -1, false, -1).Tables["rollups"].Select("parent_id=" + rev).Select(r => r["code"].ToString()));
            Assert.False(service.FindInTree(admin, 1, tot, services));
        }
    
        private static DataTable Codes(string name, params string[] codes)
        {
            var t = new DataTable(name);
            t.Columns.Add("code");
            foreach (string c in codes)
                t.Rows.Add(c);
            return t;
        }

        private static string[] CodesOf(DataTable t)
        {
            return t.Rows.Cast<DataRow>().Select(r => r["code"].ToString()).ToArray();
        }

        // Segments 0 (company 01) and 1 (accounts 4000, 4100, 6000, 6100).
        private void Chart()
        {
            service.UpdateSegmentDefinitions(admin, Definitions(new object[] { 0, "CO", "Company" }, new object[] { 1, "ACC", "Account" }));
            service.UpdateSegments(admin, 0, Items(0, new object[] { 1, -1, "01", "Main company" }), -1, -1, false);
            service.UpdateSegments(admin, 1, Items(1, new object[] { 1, -1, "4000", "Sales" }, new object[] { 1, -1, "4100", "Services" }, new object[] { 1, -1, "6000", "Rent" }, new object[] { 1, -1, "6100", "Power" }), -1, -1, false);
        }

        // Item changes reach the labels per company and the segment's default code; a duplicate
        // code is refused, an inactive segment shows nothing.
        [Fact]
        public void ItemChangesDuplicatesAndInactiveSegments()
        {
            Chart();
            int sales = ItemId(1, "4000"), company = ItemId(0, "01");
            // Segment 1 gets Sales as its default item and segment 2 is sent inactive.
            DataSet defs = Definitions(new object[] { 1, "ACC", "Account" }, new object[] { 2, "DPT", "Department" });
            defs.Tables[0].Rows[0]["default_item"] = sales;
            defs.Tables[0].Rows[1]["active"] = 0;
            service.UpdateSegmentDefinitions(admin, defs);
            // Changes code 4000 to 4001 and renames it; the fifth value gives the label before the
            // change.
            Assert.Equal(2, service.UpdateSegments(admin, 1, Items(1, new object[] { 2, sales, "4001", "Product sales", "Sales" }), -1, -1, false));
            // The segment's default_code follows the renamed default item.
            Assert.Equal("4001", service.GetSegmentDefinitions(admin).Tables[0].Select("segment_id=1")[0]["default_code"]);
            Assert.Equal("Product sales", service.GetSegments(admin, 1, company).Tables[0].Select("item_id=" + sales)[0]["label"]);

            // A new item with an existing code (4100) is refused with 0, and the same holds for
            // importing 6000.
            Assert.Equal(0, service.UpdateSegments(admin, 1, Items(1, new object[] { 1, -1, "4100", "Again" }), -1, -1, false));
            var import = new DataTable("SegmentItems");
            foreach (string c in new[] { "code", "label", "alt_label", "inactive", "is_summary" })
                import.Columns.Add(c);
            import.Columns.Add("item_type", typeof(int));
            import.Rows.Add("6000", "Rent again", "", 0, 0, 0);
            Assert.Equal(0, service.ImportSegmentItems(admin, import, 1, false, false));
            Assert.Equal(new[] { "4001", "4100", "6000", "6100" }, CodesOf(service.GetSegments(admin, 1, -1).Tables[0]));
            // The inactive segment returns a DataSet with no tables at all.
            Assert.Equal(0, service.GetSegments(admin, 2, -1).Tables.Count);
        }

        // Ranges (between, wildcard, exceptions, a negative multiplier), summary lists, scenarios,
        // the roll-ups and side trees, a summary's change and a tree's removal.
        [Fact]
        public void RangesScenariosAndTreeRemoval()
        {
            Chart();
            int exp = int.Parse(Summaries(new object[] { -2, "NET", "Net" }).Rows[0]["parent_id"].ToString());
            // "6*" is a wildcard range for every 6xxx account.
            int costs = service.UpdateWildcardSummary(admin, 0, 1, -1, "6*", "Costs", 0);
            int income = service.UpdateWildcardSummary(admin, 0, 1, -1, "4000 TO 4999", "Income", 0);
            // NET takes Costs with multiplier -1 and Income with the default 1.
            StoreLinks(new[] { exp, costs, -1 }, new[] { exp, income });
            // 4100 becomes an exception of the Income range and is then not found under NET, while
            // 4000 is.
            Assert.Equal(1, service.AddRangeExceptions(admin, 0, 1, income, Codes("exceptions", "4100")));
            // A list that fails part way (no code column) leaves the stored exceptions as they were.
            DataTable unnamed = Codes("exceptions", "4200");
            // Renaming the column leaves the list with no "code" column.
            unnamed.Columns[0].ColumnName = "exception_code";
            Assert.Equal(-1, service.AddRangeExceptions(admin, 0, 1, income, unnamed));
            service.Resum(admin, -1);
            Assert.True(service.FindInTree(admin, 1, exp, ItemId(1, "6100")));
            Assert.True(service.FindInTree(admin, 1, exp, ItemId(1, "4000")));
            Assert.False(service.FindInTree(admin, 1, exp, ItemId(1, "4100")));
            // Only 4100 is stored as an exception; the failed 4200 is not.
            Assert.Equal("4100", service.GetTree(admin, 0, 1, -1, false, -1).Tables["exceptions"].Rows[0]["exception_code"]);

            // With the fourth flag set, the summary NET is listed after the items.
            Assert.Equal(new[] { "4000", "4100", "6000", "6100", "NET" }, CodesOf(service.GetSegmentIDs(admin, 1, false, true, false, 0, "", true, false, -1).Tables[0]));
            // Setting the fifth flag as well gives two rows more than the call above.
            Assert.Equal(7, service.GetSegmentIDs(admin, 1, false, true, true, 0, "", true, false, -1).Tables[0].Rows.Count);
            // The list "6000,4000" comes back in code order.
            Assert.Equal(new[] { "4000", "6000" }, CodesOf(service.GetSegmentIDList(admin, 1, false, false, false, 0, "6000,4000", "", true, false).Tables[0]));
            Assert.Equal(new[] { "6100" }, CodesOf(service.GetSegmentCodes(admin, 1, false, false, false, 0, ItemId(1, "6100"), -1, true, false).Tables[0]));
            Assert.Equal(new[] { "Current", "1Account", "Net" }, service.GetRollupsTree2(admin, 2, true).Tables[0].Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
            Assert.Equal(new[] { "1Account", "Net" }, service.GetReportSideTree(admin, 2, true, -1, false, 0).Tables[0].Rows.Cast<DataRow>().Select(r => r["name"].ToString()));

            int budget = service.InsertTreeSet(admin, 0, "Budget 2027");
            Assert.Equal(budget, service.LookupTreeScenario(admin, "Budget 2027"));
            var scenario = new DataTable("RollupsTreeData");
            scenario.Columns.Add("unlock_code");
            scenario.Columns.Add("comment");
            scenario.Rows.Add("open", "Next year");
            var update = new DataSet();
            update.Tables.Add(scenario);
            Assert.Equal(1, service.UpdateTreeScenario(admin, budget, update));
            string unlock = service.GetTreeScenario(admin, budget).Tables[0].Rows[0]["unlock_code"].ToString();
            // The stored unlock code is not empty and is not the text that was sent.
            Assert.True(unlock.Length > 0 && unlock != "open");

            DataTable parents = service.GetTree(admin, 0, 1, -1, false, -1).Tables["RollupParentsData"];
            // The added columns default to status 0 and inactive 0, so every other parent row is
            // sent unchanged; only NET is marked as changed (status 2).
            parents.Columns.Add(new DataColumn("status") { DefaultValue = 0 });
            parents.Columns.Add(new DataColumn("inactive") { DefaultValue = 0 });
            parents.Columns.Add("name");
            DataRow net = parents.Select("parent_id=" + exp)[0];
            net["status"] = 2;
            net["name"] = "Net result";
            var changed = new DataSet();
            // A copy is sent because the table already belongs to the DataSet that GetTree
            // returned, and a DataTable can belong to only one DataSet.
            changed.Tables.Add(parents.Copy());
            service.StoreTreeParents(admin, 0, 1, -1, changed, false);
            // The new name is read back in the label column.
            Assert.Equal("Net result", service.GetTree(admin, 0, 1, -1, false, -1).Tables["RollupParentsData"].Select("parent_id=" + exp)[0]["label"]);
            // DeleteTreeRoot returns -1 here, yet the following reads show the tree removed: no
            // parents remain and 6100 is no longer under NET.
            Assert.Equal(-1, service.DeleteTreeRoot(admin, exp, "NET", 0, 1, false));
            Assert.Equal(0, service.GetTree(admin, 0, 1, -1, false, -1).Tables["RollupParentsData"].Rows.Count);
            Assert.False(service.FindInTree(admin, 1, exp, ItemId(1, "6100")));
        }
    
        // Summary items imported from a catalog, their links made from catalog codes, and the
        // clean-up of the imported summaries that nothing links under.
        [Fact]
        public void ImportedSummariesAndCatalogLinks()
        {
            Chart();
            var summaries = new DataTable("SummaryItems");
            // Each row has a temporary negative parent_id, the catalog code and flags; is_root
            // marks NET and is_range marks the income range.
            foreach (string c in new[] { "parent_id", "code", "name", "alt_label", "inactive", "comment", "is_root", "is_range" })
                summaries.Columns.Add(c);
            summaries.Columns.Add("item_type", typeof(int));
            summaries.Rows.Add(-5, "NET", "Net", "", 0, "", 1, 0, 0);
            summaries.Rows.Add(-6, "4000 TO 4999", "Income", "", 0, "", 0, 1, 0);
            summaries.Rows.Add(-7, "SPARE", "Spare", "", 0, "", 0, 0, 0);
            DataTable added = service.ImportSummaryItems(admin, summaries, 0, 1, false, false);
            // The result maps each temporary id (old_parent_id) to a stored parent_id, in input
            // order.
            Assert.Equal(new[] { "-5", "-6", "-7" }, added.Rows.Cast<DataRow>().Select(r => r["old_parent_id"].ToString()));
            // Importing the same codes again adds no rows.
            Assert.Equal(0, service.ImportSummaryItems(admin, summaries, 0, 1, false, false).Rows.Count);
            int net = (int)added.Rows[0]["parent_id"];

            var items = new DataTable("items");
            items.Columns.Add("code");
            items.Columns.Add("is_range", typeof(short));
            foreach (string c in new[] { "multiplier", "range_id", "system_def" })
                items.Columns.Add(c);
            // 6000 is linked with multiplier -1 and the range with multiplier 1; 9999 is not an
            // item made by Chart.
            items.Rows.Add("6000", 0, -1, 0, 0);
            items.Rows.Add("4000 TO 4999", 1, 1, 0, 0);
            items.Rows.Add("9999", 0, 1, 0, 0);
            // Three rows are sent and the result is 2.
            Assert.Equal(2, service.DoImportTreeFromCatalog(admin, 0, net, items, 1));
            // Of NET and SPARE, one summary is removed: SPARE, which nothing was linked under. The
            // range summary was not listed and stays.
            Assert.Equal(1, service.CleanupImportedSummaryItems(admin, Codes("SummaryItems", "NET", "SPARE"), 0, 1));
            Assert.Equal(new[] { "4000 TO 4999", "NET" }, CodesOf(service.GetTree(admin, 0, 1, -1, false, -1).Tables["RollupParentsData"]));
            // With no exceptions here, 4100 is found through the 4000–4999 range.
            Assert.True(service.FindInTree(admin, 1, net, ItemId(1, "4100")));
            Assert.True(service.FindInTree(admin, 1, net, ItemId(1, "6000")));
        }
    
        // A second entity keeps its own items (read from entity 0 with GetEntitySegmentIDs) and
        // its own current tree scenario, which it locks and lists.
        [Fact]
        public void SecondEntityItemsAndTreeScenario()
        {
            // Clone copies the Entities schema without rows; the new row gets DBNull where a
            // column allows it and 0 otherwise, and the required columns are then set one by one.
            DataTable entities = service.GetEntities(admin, false).Tables["Entities"].Clone();
            DataRow row = entities.Rows.Add(entities.Columns.Cast<DataColumn>().Select(c => c.AllowDBNull ? (object)DBNull.Value : 0).ToArray());
            foreach (string column in new[] { "readonly", "disabled", "use_company", "is_gl_linked", "admin_role" })
                row[column] = 0;
            row["status"] = 1;
            row["entity_code"] = "NW";
            row["name"] = "Northwind";
            row["license_key"] = row["message"] = row["default_bgfile_name"] = "";
            row["custom_separator"] = "-";
            row["currency_default"] = "USD";
            var set = new DataSet();
            set.Tables.Add(entities);
            Assert.Equal(1, service.UpdateEntity(admin, 0, null, set));
            // The new entity's id is found by name.
            int nw = (int)service.GetEntities(admin, false).Tables["Entities"].Select("name='Northwind'").Single()["entity_id"];
            DataSet other = MiddleTierTests.Session(0, nw, 1);
            // The session's SessionId is replaced with the value KeepAlive returns before the
            // session is set up.
            other.Tables[0].Rows[0]["SessionId"] = service.KeepAlive(other, "host", 1);
            service.SetupSession(other, true, 0);

            DataSet defs = Definitions(new object[] { 0, "CO", "Company" }, new object[] { 1, "ACC", "Account" });
            foreach (DataRow r in defs.Tables[0].Rows)
                r["entity_id"] = nw;
            // The definitions and items of Northwind go through the Northwind session; Chart then
            // fills entity 0 through admin.
            service.UpdateSegmentDefinitions(other, defs);
            service.UpdateSegments(other, 0, Items(0, new object[] { 1, -1, "10", "Northwind Ltd" }), -1, -1, false);
            service.UpdateSegments(other, 1, Items(1, new object[] { 1, -1, "5000", "Cost of sales" }), -1, -1, false);
            Chart();
            // Read from the entity 0 session with Northwind's id, segment 1 shows only 5000 and
            // none of entity 0's accounts.
            Assert.Equal(new[] { "5000" }, CodesOf(service.GetEntitySegmentIDs(admin, 1, false, false, false, 0, "", true, false, nw).Tables[0]));

            // Passing -1 returns Northwind's current scenario, whose id is not 0.
            int scenario = (int)service.GetTreeScenario(other, -1).Tables[0].Rows[0]["scenario_id"];
            Assert.NotEqual(0, scenario);
            Assert.Equal("admin", service.LockTree(other, scenario, true).Tables["tree_lock"].Rows[0]["locked_by"]);
            // The lock on Northwind's scenario leaves scenario 0 unlocked.
            Assert.Equal(0, service.LockTree(admin, 0, false).Tables["tree_lock"].Rows.Count);
            Assert.Equal(new[] { "Current", "1Account" }, service.GetRollupsTree2(other, 2, true).Tables[0].Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
        }
    }
}
