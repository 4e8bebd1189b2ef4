/*
 * These tests drive the reports side of the DalsaNex middle tier: report definitions with their
 * headers, footers, overrides and visibility, report collections, and the report library, each
 * against a fresh database. Every call passes the logon DataSet as its session. The tests build
 * their inputs the way a client does, as DataSets shaped like the tables the service returned:
 * Send edits rows that were read, and New adds a single row. Node finds one entry in the tree
 * tables the service returns. Published writes straight to the SQLite file to put published runs
 * in place without a report generator.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // Report definitions, report collections and groups, and the report library, through
    // the middle tier's web methods on a fresh database.
    [Collection("Database")]
    public class ReportsTests
    {
        /// <summary>
        /// xUnit creates a new instance for each [Fact], so each test gets its own fresh service,
        /// and state never carries from one test to the next.
        /// </summary>
        private readonly DalsaNex.DalsaNex service;
        /// <summary>
        /// The session DataSet from the admin logon, which is passed as the first argument of every
        /// service call below.
        /// </summary>
        private readonly DataSet admin;

        public ReportsTests()
        {
            // Being in the "Database" collection stops xUnit from running these tests in parallel
            // with other tests that use the same database.
            service = MiddleTierTests.FreshService();
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
        }

        // One table of a set, as the client sends it back: the rows it read, changed by `change`.
        private static DataSet Send(DataTable read, Action<DataRow> change)
        {
            // Copy takes both the schema and the rows, so edits made through `change` leave the
            // caller's `read` table as it was, and the same read can be sent again.
            DataTable table = read.Copy();
            foreach (DataRow row in table.Rows)
                change(row);
            // The copied table belongs to no DataSet yet, so it can go straight into the new set
            // that the service methods expect.
            DataSet set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        // A new row of a table whose columns the client read, filled by `fill`.
        private static DataSet New(DataTable read, Action<DataRow> fill)
        {
            // Clone copies only the columns and no rows, so the set that is sent holds just the
            // one new row.
            DataTable table = read.Clone();
            foreach (DataColumn column in table.Columns)
            {
                // Columns of the schema that was read can be read-only, non-null or
                // auto-increment, and any of these would reject the values set below or replace
                // them.
                column.ReadOnly = false;
                column.AllowDBNull = true;
                column.AutoIncrement = false;
            }
            // With no primary key there is no uniqueness rule on the key columns, so a zero
            // placeholder in an id column is accepted.
            table.PrimaryKey = new DataColumn[0];
            DataRow row = table.NewRow();
            foreach (DataColumn column in table.Columns)
                row[column] = column.DataType == typeof(string) ? (object)"" : Convert.ChangeType(0, column.DataType);
            // `fill` runs after the defaults, so the tests set only the columns they care about.
            // Rows.Add then gives the row the Added state.
            fill(row);
            table.Rows.Add(row);
            DataSet set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        /// <summary>
        /// Matches the child id together with the folder flag, so a folder and a report that share
        /// a number are kept apart. The method returns null when no row matches, and
        /// SingleOrDefault throws when more than one does.
        /// </summary>
        private DataRow Node(DataTable tree, int child, int isFolder)
        {
            return tree.Select("[child]=" + child + " and child_is_folder=" + isFolder).SingleOrDefault();
        }

        // A report over a line set and a column set, in a folder, with a header, a footer, an
        // override and visibility for one user; read back whole, duplicated, renamed, the copy deleted.
        [Fact]
        public void ReportDefinitionRoundTrip()
        {
            // A parent of -1 puts the item at the top level, and the trees read such items back
            // with parent -1.
            int lines = service.InsertLinesHeader(admin, -1, "PL", "Profit and loss");
            int columns = service.InsertColumnHeader(admin, -1, "QTR", "Quarters");
            int folder = service.InsertReportsFolder(admin, -1, "Monthly");
            Assert.Equal(folder, service.FindReportsFolder(admin, -1, "Monthly"));
            // GetItemCount counts the items that already use a name: 0 before the insert and 1
            // after it.
            Assert.Equal(0, service.GetItemCount(admin, 3, "PL01"));
            int report = service.InsertReportDefinitionHeader(admin, folder, "PL01", "Profit and loss by quarter");
            Assert.True(report > 0);
            Assert.Equal(1, service.GetItemCount(admin, 3, "PL01"));

            // When the last argument is true the read also takes the edit lock for this session.
            // That is why locked_by reads "admin" below until ReleaseReportLock is called.
            DataSet read = service.GetReportDefinitions(admin, 0, report, true);
            // Reports holds the one row for this report, and Send applies the edits to it. The
            // update is expected to report 1.
            Assert.Equal(1, service.UpdateReportDefinitionHeader(admin, Send(read.Tables["Reports"], r =>
            {
                r["lines_id"] = lines;
                r["columns_id"] = columns;
                r["comment"] = "for the board";
                r["unlock_code"] = "";
            })));
            // Only the owning report, the row number and one text are set. The other columns keep
            // New's "" or 0 placeholders.
            Assert.Equal(1, service.UpdateReportHeaders(admin, New(read.Tables["ReportHeaders"], r =>
            {
                r["report_id"] = report;
                r["header_row_num"] = 1;
                r["center_text"] = "Profit and loss";
            })));
            Assert.Equal(1, service.UpdateReportFooters(admin, New(read.Tables["ReportFooters"], r =>
            {
                r["report_id"] = report;
                r["footer_row_num"] = 1;
                r["right_text"] = "Confidential";
            })));
            // This row is sent with status 1 and is stored. Later sends use status 2 to change a
            // row, and status 3 on the copy, whose overrides then read back empty.
            Assert.Equal(1, service.UpdateReportOverrides(admin, New(read.Tables["ReportOverrides"], r =>
            {
                r["status"] = 1;
                r["report_id"] = report;
                r["alt_lines"] = lines;
                // Sets segment_id00 through segment_id10 to -1, because ToString("00") pads the
                // index (i = 3 gives "segment_id03"). Only segment_id00 is then given a real
                // value.
                for (int i = 0; i < 11; i++)
                    r["segment_id" + i.ToString("00")] = -1;
                r["segment_id00"] = 7;
            })));
            Assert.Equal(1, service.UpdateReportVisibility(admin, New(read.Tables["Visibility"], r =>
            {
                r["item_id"] = report;
                r["user_id"] = 1;
                r["can_generate"] = 1;
            })));

            // This read joins in the names and label of the line set and column set. locked_by is
            // still "admin" because the lock taken by the first read has not been released.
            DataSet whole = service.GetReportDefinitions(admin, 11, report, false);
            DataRow def = whole.Tables["Reports"].Rows[0];
            Assert.Equal(new object[] { "PL01", "PL", "Profit and loss", "QTR", "for the board", "admin", "" },
                new[] { def["name"], def["lines_name"], def["lines_label"], def["columns_name"], def["comment"], def["locked_by"], def["prompt_segment_code00"] });
            Assert.Equal("Profit and loss", whole.Tables["ReportHeaders"].Rows[0]["center_text"]);
            Assert.Equal("Confidential", whole.Tables["ReportFooters"].Rows[0]["right_text"]);
            Assert.Equal(7, whole.Tables["ReportOverrides"].Rows[0]["segment_id00"]);
            Assert.Equal(1, whole.Tables["Visibility"].Rows[0]["user_id"]);
            // Edits the override row as it was read back. Status 2 changes segment_id00 from 7 to
            // 8, and the next read shows 8.
            Assert.Equal(1, service.UpdateReportOverrides(admin, Send(whole.Tables["ReportOverrides"], r => { r["status"] = 2; r["segment_id00"] = 8; })));
            Assert.Equal(8, service.GetReportDefinitions(admin, 0, report, false).Tables["ReportOverrides"].Rows[0]["segment_id00"]);
            Assert.Equal(1, service.CheckReportGeneration(admin, report, 0));
            Assert.Equal(1, service.ReleaseReportLock(admin, report));
            // Once released, locked_by reads back as a single space, not as an empty string or
            // null.
            Assert.Equal(" ", service.GetReportDefinitions(admin, 0, report, false).Tables["Reports"].Rows[0]["locked_by"]);

            // The copy gets a new id but keeps lines_id and one row each of headers, footers and
            // overrides, as the asserts that follow check.
            int copy = service.DuplicateReport(admin, folder, "PL02", "Copy of PL01", report);
            DataSet copied = service.GetReportDefinitions(admin, 0, copy, false);
            Assert.Equal(lines, copied.Tables["Reports"].Rows[0]["lines_id"]);
            Assert.Equal(1, copied.Tables["ReportHeaders"].Rows.Count);
            Assert.Equal(1, copied.Tables["ReportFooters"].Rows.Count);
            Assert.Equal(1, copied.Tables["ReportOverrides"].Rows.Count);
            // Status 3 removes the copy's override and leaves the original's in place.
            Assert.Equal(1, service.UpdateReportOverrides(admin, Send(copied.Tables["ReportOverrides"], r => r["status"] = 3)));
            Assert.Empty(service.GetReportDefinitions(admin, 0, copy, false).Tables["ReportOverrides"].Rows);
            // The rename shows up in the tree under the new name, and the copy stays in its
            // folder.
            service.RenameReport(admin, copy, "PL03", "Renamed copy");
            DataTable tree = service.GetReportsTree(admin, 0).Tables["ReportsTreeData"];
            Assert.Equal(folder, Node(tree, copy, 0)["parent"]);
            Assert.Equal("PL03", Node(tree, copy, 0)["name"]);
            Assert.Equal(1, service.DeleteReport(admin, copy));
            Assert.Null(Node(service.GetReportsTree(admin, 0).Tables["ReportsTreeData"], copy, 0));
            // After the copy is deleted, only the original PL01 is left in the admin's list.
            Assert.Equal(1, service.GetReportList(admin, 0).Tables["Reports"].Rows.Count);
        }

        // Two reports in a collection, read back, renamed and duplicated into a folder; the
        // groups list and a group with its reports.
        [Fact]
        public void CollectionsAndGroups()
        {
            int first = service.InsertReportDefinitionHeader(admin, -1, "BS01", "Balance sheet");
            int second = service.InsertReportDefinitionHeader(admin, -1, "CF01", "Cash flow");
            // A group is a report collection, so the id that AddReportGroup returns can also be
            // found by name with LookupCollectionHeader.
            int group = service.AddReportGroup(admin, "YE", "Year end pack");
            Assert.Equal(group, service.LookupCollectionHeader(admin, "YE"));

            // Passing true locks the collection, and locked_by reads "admin" until
            // ReleaseCollectionLock is called.
            DataSet read = service.GetReportGroup(admin, group, true);
            DataSet send = Send(read.Tables["report_collections"], r => r["comment"] = "for the auditors");
            // The save takes three tables: the edited header, the detail exactly as it was read,
            // and this list of report ids with their sequence numbers.
            DataTable detail = new DataTable("report_collection_detail_save");
            detail.Columns.Add("report_id", typeof(int));
            detail.Columns.Add("sequence", typeof(int));
            // The read-back order follows sequence. The second report (CF01) has sequence 1 and
            // the first (BS01) has 2, so the names come back as CF01 then BS01.
            detail.Rows.Add(second, 1);
            detail.Rows.Add(first, 2);
            // The table is copied because `read` still owns the original, and a DataTable can
            // belong to only one DataSet.
            send.Tables.Add(read.Tables["report_collection_detail"].Copy());
            send.Tables.Add(detail);
            Assert.Equal(1, service.UpdateReportCollection(admin, send));

            DataSet whole = service.GetReportGroup(admin, group, false);
            Assert.Equal("for the auditors", whole.Tables["report_collections"].Rows[0]["comment"]);
            Assert.Equal("admin", whole.Tables["report_collections"].Rows[0]["locked_by"]);
            Assert.Equal(new object[] { "CF01", "BS01" }, whole.Tables["report_collection_detail"].Rows.Cast<DataRow>().Select(r => r["name"]).ToArray());
            Assert.Equal(1, service.ReleaseCollectionLock(admin, group));

            service.RenameCollection(admin, group, "YE2026", "Year end pack 2026");
            int folder = service.InsertCollectionFolder(admin, -1, "Packs");
            Assert.Equal(folder, service.FindCollectionFolder(admin, -1, "Packs"));
            // The duplicate goes into the new folder with both member reports, while the renamed
            // original stays at the top level.
            int copy = service.DuplicateReportCollection(admin, folder, "YE2027", "Year end pack 2027", group);
            Assert.Equal(2, service.GetReportGroup(admin, copy, false).Tables["report_collection_detail"].Rows.Count);
            DataTable tree = service.GetCollectionsTree(admin, 0).Tables["ReportsTreeData"];
            Assert.Equal(folder, Node(tree, copy, 0)["parent"]);
            Assert.Equal(-1, Node(tree, group, 0)["parent"]);
            Assert.Equal("Packs", Node(tree, folder, 1)["name"]);
            Assert.Equal("YE2026", Node(tree, group, 0)["name"]);
            Assert.Equal(new object[] { "YE2026", "YE2027" }, service.GetCollectionsList(admin).Tables["Reports"].Rows.Cast<DataRow>().Select(r => r["name"]).ToArray());
            Assert.Equal(2, service.GetReportGroupsList(admin).Tables["report_collections"].Rows.Count);

            service.RenameCollectionFolder(admin, folder, "Year end packs");
            // Moves the group into the folder. The last argument is 0, the same flag the tree uses
            // for the collection's own node.
            service.UpdateCollectionFolder(admin, group, folder, 0);
            Assert.Equal(folder, Node(service.GetCollectionsTree(admin, 0).Tables["ReportsTreeData"], group, 0)["parent"]);
            // Deleting the folder moves its contents up to the folder's parent, so the copy ends
            // up back at -1.
            service.DeleteCollectionFolder(admin, folder);
            tree = service.GetCollectionsTree(admin, 0).Tables["ReportsTreeData"];
            Assert.Null(Node(tree, folder, 1));
            Assert.Equal(-1, Node(tree, copy, 0)["parent"]);

            Assert.Equal(1, service.DeleteReportCollection(admin, copy));
            Assert.Null(Node(service.GetCollectionsTree(admin, 0).Tables["ReportsTreeData"], copy, 0));
            Assert.Equal(1, service.DeleteReportGroup(admin, group));
            Assert.Empty(service.GetReportGroupsList(admin).Tables["report_collections"].Rows);
        }

        // What publishing (PublishReport, p_rpt.AddToReportLibrary) stores for a run of a report
        // into a library folder: the published copy, the run's library id and the report's node.
        private void Published(int report, decimal rundate, int libraryId, int node, int folder)
        {
            // The SQLite file in the test's base directory, which the service calls in these tests
            // read back from.
            string db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prospero-test.db");
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                // The report row goes into a temp table and gets rundate, gendate and
                // display_label columns, and the result is inserted into reportreport by select *.
                // This works only if reportreport has the columns of reports followed by those
                // three, in that order. The folder map is first deleted for the report, so it
                // keeps one node holding the latest run date. The insert into reportlibfolders
                // skips a node that already exists, so a second run does not add a second node.
                var command = new System.Data.SQLite.SQLiteCommand(
                    "create temp table copy as select * from reports where report_id=@report;" +
                    "alter table copy add column rundate; alter table copy add column gendate; alter table copy add column display_label;" +
                    "update copy set rundate=@rundate, gendate=@rundate, display_label=label;" +
                    "insert into reportreport select * from copy; drop table copy;" +
                    "insert into reportreport_map values(0,@report,@lib,@rundate);" +
                    "delete from reportreportfolder_map where report_id=@report;" +
                    "insert into reportreportfolder_map values(0,@report,@node,@rundate);" +
                    "insert into reportlibfolders select 0,@folder,@node,1 where not exists (select 1 from reportlibfolders where child=@node);", connection);
                command.Parameters.AddWithValue("@report", report);
                command.Parameters.AddWithValue("@rundate", rundate);
                command.Parameters.AddWithValue("@lib", libraryId);
                command.Parameters.AddWithValue("@node", node);
                command.Parameters.AddWithValue("@folder", folder);
                command.ExecuteNonQuery();
            }
        }

        // Library folders; published runs of a report in the library tree and the published
        // lists, renamed, annotated, deleted one run and then the whole report.
        [Fact]
        public void ReportLibrary()
        {
            int year = service.InsertReportLibraryFolder(admin, -1, "2026");
            int quarter = service.InsertReportLibraryFolder(admin, year, "Q1");
            Assert.Equal(quarter, service.FindReportLibraryFolder(admin, year, "Q1"));
            DataTable folders = service.GetLibraryFolders(admin).Tables["ReportsTreeData"];
            Assert.Equal(year, Node(folders, quarter, 1)["parent"]);

            int report = service.InsertReportDefinitionHeader(admin, -1, "IS01", "Income statement");
            DataSet read = service.GetReportDefinitions(admin, 0, report, false);
            service.UpdateReportDefinitionHeader(admin, Send(read.Tables["Reports"], r => { r["default_library_folder"] = quarter; r["unlock_code"] = ""; }));
            // library_name is the path of the default folder: the parent's name, a backslash, then
            // Q1.
            Assert.Equal("2026\\Q1", service.GetReportDefinitions(admin, 0, report, false).Tables["Reports"].Rows[0]["library_name"]);
            // -1 means the report has no published run yet.
            Assert.Equal(-1, service.GetLatestPublishedReportID(admin, report));
            int moved = service.InsertReportLibraryFolder(admin, -1, "Drafts");
            // The last argument is 1 here because a folder is being moved, which matches
            // child_is_folder in the tree.
            service.UpdateReportLibraryFolder(admin, moved, quarter, 1);
            Assert.Equal(quarter, Node(service.GetLibraryFolders(admin).Tables["ReportsTreeData"], moved, 1)["parent"]);

            // Two runs of the same report, with library ids 1 and 2, both under node -2 in the Q1
            // folder.
            Published(report, 46000.5M, 1, -2, quarter);
            Published(report, 46001.25M, 2, -2, quarter);
            DataTable tree = service.GetReportLibraryTree(admin, 0).Tables["ReportsTreeData"];
            Assert.Equal(quarter, Node(tree, -2, 1)["parent"]);
            // The second Published call replaced the folder map row, so node -2 carries the later
            // of the two run dates.
            Assert.Equal(46001.25M, Node(tree, -2, 1)["rundate"]);
            Assert.Equal(-2, Node(tree, 1, 0)["parent"]);
            Assert.Equal(2, service.GetPublishedReportList(admin, 0).Tables["Reports"].Rows.Count);
            Assert.Equal(2, service.GetLatestPublishedReportID(admin, report));
            // With -2 and true the latest run comes back. Below, id 1 with false gives that
            // particular run and its earlier date.
            DataTable latest = service.GetPublishedReportDefinitions(admin, 11, -2, false, true).Tables["Reports"];
            Assert.Equal(46001.25M, latest.Rows[0]["rundate"]);
            Assert.Equal(1, latest.Rows[0]["published"]);
            Assert.Equal(46000.5M, service.GetPublishedReportDefinitions(admin, 0, 1, false, false).Tables["Reports"].Rows[0]["rundate"]);

            // The rename picks out run 1 by its id and run date. Run 2 keeps the label that was
            // copied when it was published.
            service.RenameReportLibraryReport(admin, 1, "Income statement, January", 46000.5M);
            Assert.Equal("Income statement, January", service.GetPublishedReportProperties(admin, 11, 1).Tables["Reports"].Rows[0]["display_label"]);
            Assert.Equal("Income statement", service.GetPublishedReportProperties(admin, 0, 2).Tables["Reports"].Rows[0]["display_label"]);

            DataTable note = new DataTable("report_annotations");
            // Columns.Add with only a name makes a string column, so every value below is stored
            // as text.
            foreach (string column in new[] { "comment_id", "report_id", "rundate", "row_num", "comment", "comment_type", "comment_link_id" })
                note.Columns.Add(column);
            for (int i = 0; i < 11; i++)
                note.Columns.Add("prompt_segment_id" + i.ToString("00"));
            // comment_id -1 marks a new note, and AnnotateReport returns its new id. Once that id
            // is set in the row, the next call changes the same note and returns the same id.
            DataRow row = note.Rows.Add(-1, 1, 46000.5M, 3, "Check rent", 0, Guid.NewGuid());
            for (int i = 0; i < 11; i++)
                row["prompt_segment_id" + i.ToString("00")] = -1;
            DataSet notes = new DataSet();
            notes.Tables.Add(note);
            int comment = service.AnnotateReport(admin, notes);
            Assert.True(comment > 0);
            row["comment_id"] = comment;
            row["comment"] = "Rent checked";
            Assert.Equal(comment, service.AnnotateReport(admin, notes));
            Assert.Equal(comment, service.RemoveReportAnnotation(admin, notes));

            // Deleting run 2 leaves node -2 in place with run 1's date. Deleting -2 then removes
            // the whole published report.
            Assert.Equal(1, service.DeleteReportLibraryReport(admin, 2));
            tree = service.GetReportLibraryTree(admin, 0).Tables["ReportsTreeData"];
            Assert.Null(Node(tree, 2, 0));
            Assert.Equal(46000.5M, Node(tree, -2, 1)["rundate"]);
            Assert.Equal(1, service.DeleteReportLibraryReport(admin, -2));
            Assert.Empty(service.GetPublishedReportList(admin, 0).Tables["Reports"].Rows);
            Assert.Null(Node(service.GetReportLibraryTree(admin, 0).Tables["ReportsTreeData"], -2, 1));

            service.RenameReportLibraryFolder(admin, quarter, "First quarter");
            // The year folder is removed, and Q1, now renamed, moves up to the top level.
            service.DeleteReportLibraryFolder(admin, year);
            folders = service.GetLibraryFolders(admin).Tables["ReportsTreeData"];
            Assert.Equal(new object[] { "First quarter", -1 }, new[] { Node(folders, quarter, 1)["name"], Node(folders, quarter, 1)["parent"] });
        }

        // A user only sees the reports assigned to him, to his role or to everyone, and generates
        // those whose assignment lets him; removing the visibility hides them again.
        [Fact]
        public void VisibilityDecidesWhatAUserSeesAndGenerates()
        {
            DataTable user = new DataTable("Users");
            foreach (string column in new[] { "status", "username", "windows_id", "email", "fullname", "pw_expired", "sc", "message", "readonly", "disabled", "role_id", "entity_id", "license_type" })
                user.Columns.Add(column);
            // A one-row Users table. After UpdateUsers saves it, LogOn accepts this username and
            // password.
            user.Rows.Add(1, "analyst", "", "", "Ann Analyst", 0, "pw", "", 0, 0, 2, 0, 2);
            DataSet users = new DataSet();
            users.Tables.Add(user);
            service.UpdateUsers(admin, users);
            DataSet analyst = MiddleTierTests.LogOn(service, "analyst", "pw");
            int mine = service.InsertReportDefinitionHeader(admin, -1, "R1", "For the analyst");
            int everyone = service.InsertReportDefinitionHeader(admin, -1, "R2", "For everyone");
            // The new reports have no visibility rows yet, so the analyst sees none of them and
            // cannot generate them.
            Assert.Empty(service.GetReportList(analyst, 2).Tables["Reports"].Rows);
            Assert.Equal(0, service.CheckReportGeneration(analyst, mine, 2));

            DataTable visibility = service.GetReportDefinitions(admin, 0, mine, false).Tables["Visibility"];
            // Both New calls clone the same Visibility schema. The user_id 2 row gives the analyst
            // both sight and generation, as the asserts that follow show.
            service.UpdateReportVisibility(admin, New(visibility, r => { r["item_id"] = mine; r["user_id"] = 2; r["can_generate"] = 1; }));
            // The -32768 row makes R2 visible to the analyst, but with can_generate 0 the analyst
            // cannot generate it.
            service.UpdateReportVisibility(admin, New(visibility, r => { r["item_id"] = everyone; r["user_id"] = -32768; r["can_generate"] = 0; }));
            // Two tree rows, one for each report, since there are no folders.
            Assert.Equal(2, service.GetReportsTree(analyst, 2).Tables["ReportsTreeData"].Rows.Count);
            Assert.Equal(1, service.CheckReportGeneration(analyst, mine, 2));
            Assert.Equal(0, service.CheckReportGeneration(analyst, everyone, 2));

            // Once R1's visibility is gone the analyst sees only R2, while the admin still lists
            // both reports.
            Assert.Equal(1, service.RemoveAllReportVisibility(admin, mine));
            Assert.Equal(new object[] { "R2" }, service.GetReportList(analyst, 2).Tables["Reports"].Rows.Cast<DataRow>().Select(r => r["name"]).ToArray());
            Assert.Equal(2, service.GetReportList(admin, 0).Tables["Reports"].Rows.Count);
        }

        // The mistakes the code checks for: a name already taken (GetItemCount, which the client asks
        // before it saves), a report without a label, a copy of no report, and a definition locked by
        // another session, which that session can neither take nor release.
        [Fact]
        public void TakenNamesEmptyLabelsAndLocks()
        {
            int report = service.InsertReportDefinitionHeader(admin, -1, "PL01", "Profit and loss");
            // Name matching ignores case, so "pl01" finds PL01.
            Assert.Equal(1, service.GetItemCount(admin, 3, "pl01"));
            // An empty label makes the insert return 0 and store nothing, so PL02 stays free.
            Assert.Equal(0, service.InsertReportDefinitionHeader(admin, -1, "PL02", ""));
            // Duplicating report id -1 returns -1.
            Assert.Equal(-1, service.DuplicateReport(admin, -1, "PL03", "Copy", -1));
            Assert.Equal(0, service.GetItemCount(admin, 3, "PL02"));

            service.GetReportDefinitions(admin, 0, report, true);
            // A second logon of the same user is a separate session. It sees the lock held by the
            // first session and cannot release it. Only the first session can, and an unknown id
            // gives 0.
            DataSet other = MiddleTierTests.LogOn(service, "admin", "admin");
            Assert.Equal("admin", service.GetReportDefinitions(other, 0, report, true).Tables["Reports"].Rows[0]["locked_by"]);
            Assert.Equal(0, service.ReleaseReportLock(other, report));
            Assert.Equal(1, service.ReleaseReportLock(admin, report));
            Assert.Equal(0, service.ReleaseReportLock(admin, -5));
        }

        // Moving a report into a folder, and deleting a folder, whose folders and reports move up to
        // its parent; headers and footers removed all at once.
        [Fact]
        public void FoldersMoveAndDeleteAndHeadersGo()
        {
            int outer = service.InsertReportsFolder(admin, -1, "Finance");
            int inner = service.InsertReportsFolder(admin, outer, "Monthly");
            int report = service.InsertReportDefinitionHeader(admin, -1, "PL01", "Profit and loss");
            // Moves the report into the inner folder. The last argument is 0 because the item
            // being moved is a report.
            service.UpdateReportsFolder(admin, report, inner, 0);
            service.RenameReportFolder(admin, inner, "Month end");
            DataTable tree = service.GetReportsTree(admin, 0).Tables["ReportsTreeData"];
            Assert.Equal(inner, Node(tree, report, 0)["parent"]);
            Assert.Equal("Month end", Node(tree, inner, 1)["name"]);
            Assert.Equal(new object[] { "Finance", "PL01" }, new[] { Node(tree, outer, 1)["name"], Node(tree, report, 0)["name"] });

            // Deleting the outer folder moves the inner folder up to -1, and the report stays
            // inside the inner folder.
            service.DeleteReportFolder(admin, outer);
            tree = service.GetReportsTree(admin, 0).Tables["ReportsTreeData"];
            Assert.Null(Node(tree, outer, 1));
            Assert.Equal(-1, Node(tree, inner, 1)["parent"]);
            Assert.Equal(inner, Node(tree, report, 0)["parent"]);

            DataSet read = service.GetReportDefinitions(admin, 0, report, false);
            service.UpdateReportHeaders(admin, New(read.Tables["ReportHeaders"], r => { r["report_id"] = report; r["header_row_num"] = 1; }));
            service.UpdateReportFooters(admin, New(read.Tables["ReportFooters"], r => { r["report_id"] = report; r["footer_row_num"] = 1; }));
            // Each call is expected to return 1, after the single header row and the single footer
            // row added above.
            Assert.Equal(1, service.RemoveAllReportHeaders(admin, report));
            Assert.Equal(1, service.RemoveAllReportFooters(admin, report));
            Assert.Empty(service.GetReportDefinitions(admin, 0, report, false).Tables["ReportHeaders"].Rows);
        }

        // Moving a report into a folder and deleting the folder tell the caller they worked.
        [Fact]
        public void FolderMoveAndDeleteReportSuccess()
        {
            int folder = service.InsertReportsFolder(admin, -1, "Finance");
            int report = service.InsertReportDefinitionHeader(admin, -1, "PL01", "Profit and loss");
            // Both calls are expected to return 1 when the move and the delete succeed.
            Assert.Equal(1, service.UpdateReportsFolder(admin, report, folder, 0));
            Assert.Equal(1, service.DeleteReportFolder(admin, folder));
        }
    }
}
