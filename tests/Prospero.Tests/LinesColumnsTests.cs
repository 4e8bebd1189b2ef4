/*
 * Exercises the line-set and column-set web methods of one service through a logged-on admin
 * session, building each scenario through the service itself (a chart of accounts, tree and range
 * summaries, line and column rows) and then reading back what was stored. The helpers shape
 * DataSets the way the methods take them: Row fills a new row of a table the service returned, and
 * Table builds a one-table DataSet from a list of column names. Sql reads or seeds the test
 * database directly where no web method shows the stored state. xUnit builds a new instance for
 * each test, so each test starts from its own service and logon from the constructor, and the
 * Database collection keeps these tests from running in parallel with others in that collection.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // Line sets and column sets, through the web methods on a fresh database.
    [Collection("Database")]
    public class LinesColumnsTests
    {
        /// <summary>
        /// The service under test; each call passes a session DataSet as its first argument.
        /// </summary>
        private readonly DalsaNex.DalsaNex service;
        /// <summary>
        /// The logon result for admin. Its first table's first row carries SessionId, which the
        /// lock test reads, and it is passed as the session to the calls.
        /// </summary>
        private readonly DataSet admin;

        public LinesColumnsTests()
        {
            // xUnit runs this constructor before every test, so each test gets its own service
            // from FreshService and its own logon.
            service = MiddleTierTests.FreshService();
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
        }

        // A new row of the table with every column given a zero value, then the values named.
        private static DataRow Row(DataTable table, params object[] values)
        {
            DataRow row = table.NewRow();
            // Every column gets a non-null value first, so columns the caller does not name are
            // stored as "", Guid.Empty or zero rather than DBNull; an int column gets 0 and a
            // decimal column 0M. A column type that int 0 cannot be converted to, such as
            // DateTime, makes Convert.ChangeType throw.
            foreach (DataColumn c in table.Columns)
                row[c] = c.DataType == typeof(string) ? "" : c.DataType == typeof(Guid) ? (object)Guid.Empty : Convert.ChangeType(0, c.DataType);
            // The values are name/value pairs read two at a time: ("code", "R10", "sequence", 1)
            // sets code to R10 and sequence to 1. An odd count runs past the array on the last
            // name, and a name that is not in the table throws.
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            // The row is added to the table, so its RowState is Added when the DataSet is sent
            // back to the service.
            table.Rows.Add(row);
            // Returning the row lets a caller change a value after the defaults, as the header
            // test does to put DBNull in col_span_end.
            return row;
        }

        /// <summary>
        /// Rows of the first table of a tree DataSet as an array, so tests can index them, count
        /// them with Length and select on them.
        /// </summary>
        private static DataRow[] Tree(DataSet tree)
        {
            return tree.Tables[0].Rows.Cast<DataRow>().ToArray();
        }

        // Runs T-SQL on the test database and returns the first value of its first row.
        private static object Sql(string sql)
        {
            // The connection type is found by name in the assembly that defines SqlServerDatabase
            // and created by reflection; GetType returns null if no type of that name is there,
            // and CreateInstance then throws.
            Type type = typeof(SqlServerDatabase).Assembly.GetType("System.Data.SqlClient.SqlConnection");
            // The connection string names the database file in the test's base directory; the
            // using block closes the connection after the single command.
            using (var connection = (DbConnection)Activator.CreateInstance(type, "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prospero-test.db")))
            {
                connection.Open();
                DbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                // ExecuteScalar gives the first column of the first row, or null when there are no
                // rows; the inserts use this helper too and ignore its result.
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// columns is a comma-separated list of names, in the order that each row's values follow.
        /// </summary>
        private static DataSet Table(string name, string columns, params object[][] rows)
        {
            var table = new DataTable(name);
            // Columns are strings except item_type, and parent_id in a table named
            // RollupParentsData, which are int; so parent_id is a string in RollupsTreeData but an
            // int in RollupParentsData.
            foreach (string c in columns.Split(','))
                table.Columns.Add(c, c == "item_type" || (c == "parent_id" && name == "RollupParentsData") ? typeof(int) : typeof(string));
            // Each object[] fills the columns in order, and the DataTable converts each value to
            // its column's type.
            foreach (object[] r in rows)
                table.Rows.Add(r);
            // The table goes into a new DataSet because the web methods take DataSets.
            var set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        // The chart of accounts: segment 0 with company 100, segment 1 with accounts.
        private void Chart()
        {
            // Segment 0 is the company (code CO) and segment 1 the account (code ACC); only the
            // account segment has natural_account 1. Each row gives every column of the definition
            // in the order of the column list.
            service.UpdateSegmentDefinitions(admin, Table("segments", "entity_id,segment_id,code,label,default_code,max_length,presum,active,natural_account,variable_length,default_summary,default_item,acct_drill_label,Status",
                new object[] { 0, 0, "CO", "Company", "", 10, 0, 1, 0, 0, -1, -1, 0, 2 }, new object[] { 0, 1, "ACC", "Account", "", 10, 0, 1, 1, 0, -1, -1, 0, 2 }));
            // Segment 0 gets one item, code 100. Each item is sent with item_id -1 and status 1,
            // and ItemId reads back the ids the service stored.
            service.UpdateSegments(admin, 0, Table("segment00", "status,item_id,code,label,alt_label,inactive,is_summary,orig_label,item_type", new object[] { 1, -1, "100", "Head office", "", 0, 0, "", 0 }), -1, -1, false);
            // Segment 1 gets six accounts; the range 5000 TO 5999 used later covers 5000 and 5100
            // of them, and 6000 lies outside it.
            service.UpdateSegments(admin, 1, Table("segment01", "status,item_id,code,label,alt_label,inactive,is_summary,orig_label,item_type",
                new[] { "4000", "4100", "4200", "5000", "5100", "6000" }.Select(c => new object[] { 1, -1, c, "Account " + c, "", 0, 0, "", 0 }).ToArray()), -1, -1, false);
        }

        private int ItemId(int segment, string code)
        {
            // Single throws if no item or more than one has the code; the code is put into the
            // filter between quotes as it stands.
            return (int)service.GetSegments(admin, segment, -1).Tables[0].Select("code='" + code + "'").Single()["item_id"];
        }

        // A summary item of tree scenario 0, segment 1 (StoreTreeParents) over the given children
        // (StoreTree).
        private int Summary(string code, string comment, params int[] children)
        {
            // The parent row is sent with parent_id -2 and its code used as its name too; the
            // comment is stored with it, and the conversion lookup test passes one here.
            DataSet parents = Table("RollupParentsData", "parent_id,status,code,name,alt_label,item_type,inactive,comment,is_root", new object[] { -2, 1, code, code, "", 0, 0, comment, 0 });
            // The id of the new parent is read from the first row StoreTreeParents returns;
            // ToString then int.Parse accepts it whatever numeric type that column has.
            int id = int.Parse(service.StoreTreeParents(admin, 0, 1, -1, parents, false).Tables[0].Rows[0]["parent_id"].ToString());
            // One tree row for each child, all under the new parent with multiplier 1.
            DataSet tree = Table("RollupsTreeData", "parent_id,child_id,multiplier", children.Select(c => new object[] { id, c, 1 }).ToArray());
            // The tree DataSet also carries the parent id in a RollupParentsData table; Copy is
            // needed because a DataTable that already belongs to one DataSet cannot be added to
            // another.
            tree.Tables.Add(Table("RollupParentsData", "parent_id", new object[] { id }).Tables[0].Copy());
            service.StoreTree(admin, 0, 1, -1, tree, false);
            return id;
        }

        // A line set of the accounts of company 100: a single account, a range, a tree summary and
        // a formula over two lines.
        private int AccountLines(string name)
        {
            Chart();
            // company is the item of code 100 in segment 0; other is account 4200, which is in no
            // summary.
            int company = ItemId(0, "100"), other = ItemId(1, "4200");
            // revenue is a tree summary over 4000 and 4100, so line R30 expands to those two
            // accounts.
            int revenue = Summary("REV", "", ItemId(1, "4000"), ItemId(1, "4100"));
            // costs is the id UpdateWildcardSummary returns for the range 5000 TO 5999, which
            // covers 5000 and 5100 of the chart.
            int costs = service.UpdateWildcardSummary(admin, 0, 1, -1, "5000 TO 5999", "Costs", 0);

            int set = service.InsertLinesHeader(admin, -1, name, "Accounts");
            // The empty lines of the new set are read first so the table has the columns
            // UpdateLines expects; the same 2 is passed to GetLines and UpdateLines.
            DataSet lines = service.GetLines(admin, set, 2);
            DataTable table = lines.Tables["Lines"];
            Row(table, "set_id", set, "sequence", 1, "code", "R10", "segment_id00", company, "segment_id01", other);
            Row(table, "set_id", set, "sequence", 2, "code", "R20", "segment_id00", company, "segment_id01", costs);
            Row(table, "set_id", set, "sequence", 3, "code", "R30", "segment_id00", company, "segment_id01", revenue);
            // R40 has -1 in both segments and only a formula over R10 and R20, so it names no
            // account.
            Row(table, "set_id", set, "sequence", 4, "code", "R40", "segment_id00", -1, "segment_id01", -1, "line_formula", "R10+R20");
            // UpdateLines returns the number of lines stored, four here.
            Assert.Equal(4, service.UpdateLines(admin, lines, 2));
            return set;
        }

        // A folder, a line set in it, its lines read back, then a copy renamed, seen in the
        // tree, and deleted.
        [Fact]
        public void LineSetInAFolder()
        {
            int folder = service.InsertLinesFolder(admin, -1, "Income");
            Assert.True(folder > 0);
            // FindLineFolder finds the folder by its name under the given parent, here the root.
            Assert.Equal(folder, service.FindLineFolder(admin, -1, "Income"));
            int set = service.InsertLinesHeader(admin, folder, "PL", "Profit and loss");
            Assert.Equal(set, service.LookupLineHeader(admin, "PL"));

            // The new set has no lines; its empty Lines table gives Row the shape of a line.
            DataSet lines = service.GetLines(admin, set, 0);
            DataTable table = lines.Tables["Lines"];
            Row(table, "set_id", set, "sequence", 1, "code", "R10", "label", "Sales");
            Row(table, "set_id", set, "sequence", 2, "code", "R20", "label", "Costs");
            Row(table, "set_id", set, "sequence", 3, "code", "R30", "label", "Margin", "line_formula", "R10-R20");
            // The labels and formula R10-R20 are stored as given and read back in sequence order.
            Assert.Equal(3, service.UpdateLines(admin, lines, 0));
            table = service.GetLines(admin, set, 0).Tables["Lines"];
            Assert.Equal(new[] { "R10", "R20", "R30" }, table.Rows.Cast<DataRow>().Select(r => (string)r["code"]));
            Assert.Equal("R10-R20", table.Rows[2]["line_formula"]);

            // DuplicateLines copies all three lines into a new set, PL2, in the same folder.
            int copy = service.DuplicateLines(admin, folder, "PL2", "Profit and loss (copy)", set);
            Assert.Equal(3, service.GetLines(admin, copy, 0).Tables["Lines"].Rows.Count);
            service.RenameLineSet(admin, copy, "PLB", "Budget profit and loss");
            service.RenameLineFolder(admin, folder, "Statements");
            // The tree lists the folder first and then its sets, PL before PLB, each with the
            // folder's id as parent.
            DataRow[] tree = Tree(service.GetLinesTree(admin));
            Assert.Equal(new[] { "Statements", "PL", "PLB" }, tree.Select(r => (string)r["name"]));
            Assert.All(tree.Skip(1), r => Assert.Equal(folder, r["parent"]));
            Assert.Equal("Budget profit and loss", tree[2]["description"]);

            // After the delete, the lookup of PLB gives -1 and the tree holds only the folder and
            // PL.
            Assert.True(service.DeleteLines(admin, copy) > 0);
            Assert.Equal(-1, service.LookupLineHeader(admin, "PLB"));
            Assert.Equal(2, Tree(service.GetLinesTree(admin)).Length);
        }

        // A column set with two periods of a book code and a variance, its header rows,
        // then a copy renamed, seen in the tree, and deleted.
        [Fact]
        public void ColumnSetWithHeaders()
        {
            int folder = service.InsertColumnsFolder(admin, -1, "Monthly");
            int set = service.InsertColumnHeader(admin, folder, "M12", "Two months");
            Assert.Equal(set, service.LookupColumnHeader(admin, "M12"));

            // GetColumns of the new set returns an empty Columns table with the columns
            // UpdateColumns expects.
            DataSet columns = service.GetColumns(admin, set);
            DataTable table = columns.Tables["Columns"];
            for (int n = 0; n <= 10; n++)
                table.Columns["segment_id" + n.ToString("00")].DefaultValue = -1;
            // C1 and C2 are book 1 of the same year, periods 1 and 2; period is held as text, as
            // the "2" read back shows.
            Row(table, "set_id", set, "sequence", 1, "code", "C1", "label", "January", "book_code", 1, "year", 2026, "period", "1");
            Row(table, "set_id", set, "sequence", 2, "code", "C2", "label", "February", "book_code", 1, "year", 2026, "period", "2");
            // C3 has no book, year or period, only a formula over the two columns.
            Row(table, "set_id", set, "sequence", 3, "code", "C3", "label", "Change", "col_formula", "C2-C1");
            Assert.Equal(3, service.UpdateColumns(admin, columns));
            table = service.GetColumns(admin, set).Tables["Columns"];
            Assert.Equal(new[] { "C1", "C2", "C3" }, table.Rows.Cast<DataRow>().Select(r => (string)r["code"]));
            Assert.Equal("2", table.Rows[1]["period"]);
            Assert.Equal("C2-C1", table.Rows[2]["col_formula"]);

            DataSet headers = service.GetColumnHeaders(admin, set);
            // One header row spanning columns 1 to 2, labelled Actual; UpdateColumnHeaders returns
            // the number of rows stored.
            Row(headers.Tables["Column_Headers"], "set_id", set, "header_row_num", 1, "column_num", 1, "col_span_start", 1, "col_span_end", 2, "label", "Actual");
            Assert.Equal(1, service.UpdateColumnHeaders(admin, headers));
            Assert.Equal("Actual", service.GetColumnHeaders(admin, set).Tables["Column_Headers"].Rows[0]["label"]);

            // DuplicateColumns copies the three columns and the one header row.
            int copy = service.DuplicateColumns(admin, folder, "M12B", "Two months (copy)", set);
            Assert.Equal(3, service.GetColumns(admin, copy).Tables["Columns"].Rows.Count);
            Assert.Single(service.GetColumnHeaders(admin, copy).Tables["Column_Headers"].Rows.Cast<DataRow>());
            service.RenameColumnSet(admin, copy, "BUD", "Budget months");
            service.RenameColumnFolder(admin, folder, "Months");
            // The tree lists the folder, then its sets by name: BUD comes before M12 after the
            // rename.
            DataRow[] tree = Tree(service.GetColumnsTree(admin));
            Assert.Equal(new[] { "Months", "BUD", "M12" }, tree.Select(r => (string)r["name"]));
            Assert.Equal("Budget months", service.GetColumnHeader(admin, copy, false).Tables["ColumnsHeader"].Rows[0]["label"]);

            // RemoveAllColumns returns the number of columns removed and leaves the set itself
            // until DeleteColumns; deleting the set also leaves it no header rows.
            Assert.Equal(3, service.RemoveAllColumns(admin, copy));
            Assert.Empty(service.GetColumns(admin, copy).Tables["Columns"].Rows.Cast<DataRow>());
            Assert.True(service.DeleteColumns(admin, copy) > 0);
            Assert.Equal(2, Tree(service.GetColumnsTree(admin)).Length);
            Assert.Empty(service.GetColumnHeaders(admin, copy).Tables["Column_Headers"].Rows.Cast<DataRow>());
        }

        // Expansion: one row for each account that a line covers; codes of both segments.
        [Fact]
        public void ExpandedLinesCoverTheirAccounts()
        {
            int set = AccountLines("ACC");
            DataTable lines = service.GetLines(admin, set, 2).Tables["Lines"];
            // Each line shows the code of its account, range or summary in segment_code01; R40
            // shows none.
            Assert.Equal(new[] { "4200", "5000 TO 5999", "REV", "" }, lines.Rows.Cast<DataRow>().Select(r => (string)r["segment_code01"]));

            // Traced with an empty fourth argument: R10 over 4200 gives one row, R20 over 5000 TO
            // 5999 gives 5000 and 5100, R30 over REV gives 4000 and 4100, and formula line R40
            // gives one row with no account, six rows in all.
            DataTable expanded = service.GetExpandedLines(admin, set, 2, "").Tables["Lines"];
            Assert.Equal(new[] { "R10 4200", "R20 5000", "R20 5100", "R30 4000", "R30 4100", "R40 " },
                expanded.Rows.Cast<DataRow>().Select(r => r["code"] + " " + r["segment_code01"]));
            // The five account rows carry company 100; the formula row is left out by Take(5).
            Assert.All(expanded.Rows.Cast<DataRow>().Take(5), r => Assert.Equal("100", r["segment_code00"]));
            // With "10" as the fourth argument only four of the six rows come back.
            Assert.Equal(4, service.GetExpandedLines(admin, set, 2, "10").Tables["Lines"].Rows.Count);

            // A report run stores the expanded lines as its account detail lines, in place of those
            // it stored before.
            DataSet detail = service.GetExpandedLines(admin, set, 2, "");
            // Report 7 is stored twice from the same expanded lines, with rundate 1.5 and then
            // 2.5.
            service.StoreWorkingLines(admin, detail, 2, 7, 1.5M);
            service.StoreWorkingLines(admin, detail, 2, 7, 2.5M);
            // Traced: a count of 6 rather than 12 shows the second store replaced the first, and
            // max rundate 2.5 is the second store. The row of sequence 3 is the third expanded
            // row, R20 5100, whose row_seq 2 is its place within R20. The || operator joins the
            // values into one text.
            Assert.Equal("6 2.5 R20 5100 2", Sql("select count(*)||' '||max(rundate)||' '||max(case when sequence=3 then code||' '||(select code from segment01 where item_id=seg1)||' '||row_seq end) from p_rpt.account_detail_lines where report_id=7"));
            // A set whose accounts each appear in one line and whose formulas name only lines of
            // the set gives no rows.
            Assert.Empty(service.DoValidateLines(admin, set, 0).Tables["Validate"].Rows.Cast<DataRow>());
        }

        // Validation names each fault: an account in two lines, a formula naming no line of the
        // set, and a range that covers no account.
        [Fact]
        public void ValidationFindsFaults()
        {
            int set = AccountLines("ACC");
            DataSet lines = service.GetLines(admin, set, 2);
            DataTable table = lines.Tables["Lines"];
            // A range over 7000 to 7999, where the chart has no accounts.
            int empty = service.UpdateWildcardSummary(admin, 0, 1, -1, "7000 TO 7999", "None", 0);
            object company = table.Rows[0]["segment_id00"], sales = ItemId(1, "4000");
            // R50 repeats account 4000, which R30 already reaches through REV.
            Row(table, "set_id", set, "sequence", 5, "code", "R50", "segment_id00", company, "segment_id01", sales);
            // R60 names R99, which is not in the set; R10 and R70 are lines of the set, so ABS
            // around R70 is not reported.
            Row(table, "set_id", set, "sequence", 6, "code", "R60", "segment_id00", -1, "segment_id01", -1, "line_formula", "R10+R99+ABS(R70)");
            Row(table, "set_id", set, "sequence", 7, "code", "R70", "segment_id00", company, "segment_id01", empty);
            // All seven lines are stored; the faults are reported by validation rather than
            // blocking the save.
            Assert.Equal(7, service.UpdateLines(admin, lines, 2));
            // One row per fault, in line order, each giving the line code and a message.
            Assert.Equal(new[] { "R50 Account 100-4000 is also in line R30.", "R60 The formula names R99, which is not a line of the set.", "R70 7000 TO 7999 of segment 1 covers no accounts." },
                service.DoValidateLines(admin, set, 0).Tables["Validate"].Rows.Cast<DataRow>().Select(r => r["code"] + " " + r["message"]));
        }

        // The edit lock: the first session to open a set for editing holds it; another session
        // sees who holds it, cannot take it or release it; after the release it can.
        [Fact]
        public void EditLocksOfLineAndColumnSets()
        {
            // A second logon of the same user gives a second session.
            DataSet second = MiddleTierTests.LogOn(service, "admin", "admin");
            decimal first = (decimal)admin.Tables[0].Rows[0]["SessionId"];
            int lines = service.InsertLinesHeader(admin, -1, "PL", "Profit and loss");
            int columns = service.InsertColumnHeader(admin, -1, "M12", "Months");

            // Reading a header with true opens it for editing and records the reader's session
            // when no other session holds it.
            DataRow header = service.GetLineHeader(admin, lines, true).Tables["LinesHeader"].Rows[0];
            Assert.Equal(first, header["edit_session"]);
            // The second session's read with true leaves the first session's lock in place and
            // reports its user.
            header = service.GetLineHeader(second, lines, true).Tables["LinesHeader"].Rows[0];
            Assert.Equal(first, header["edit_session"]);
            Assert.Equal("admin", header["locked_by"]);
            // Release returns 0 for a session that does not hold the lock and 1 for the holder.
            Assert.Equal(0, service.ReleaseLineLock(second, lines));
            Assert.Equal(1, service.ReleaseLineLock(admin, lines));
            // After the release, the second session's read with true takes the lock, so
            // edit_session changes.
            Assert.NotEqual(first, service.GetLineHeader(second, lines, true).Tables["LinesHeader"].Rows[0]["edit_session"]);

            // The column set's lock follows the same rules.
            Assert.Equal(first, service.GetColumnHeader(admin, columns, true).Tables["ColumnsHeader"].Rows[0]["edit_session"]);
            Assert.Equal("admin", service.GetColumnHeader(second, columns, true).Tables["ColumnsHeader"].Rows[0]["locked_by"]);
            Assert.Equal(0, service.ReleaseColumnLock(second, columns));
            Assert.Equal(1, service.ReleaseColumnLock(admin, columns));
        }

        // Headers are saved as read (the unlock code masked), every header of the entity is listed
        // for set -1, and a name already taken is found by the lookup that the client makes first.
        [Fact]
        public void HeadersSavedAndNamesLookedUp()
        {
            int lines = service.InsertLinesHeader(admin, -1, "PL", "Profit and loss");
            // The header is read, changed in place and sent back whole.
            DataSet header = service.GetLineHeader(admin, lines, false);
            DataRow row = header.Tables["LinesHeader"].Rows[0];
            row["label"] = "Income statement";
            row["decimals"] = 2;
            row["unlock_code"] = "open";
            // UpdateLinesHeader returns 1 for the one header, and modify_by is set to the
            // session's user.
            Assert.Equal(1, service.UpdateLinesHeader(admin, header));
            row = service.GetLineHeader(admin, lines, false).Tables["LinesHeader"].Rows[0];
            Assert.Equal(new object[] { "Income statement", 2, "admin" }, new[] { row["label"], row["decimals"], row["modify_by"] });
            // The unlock code is stored in a form that is neither the text given nor empty.
            Assert.NotEqual("open", row["unlock_code"]);
            Assert.NotEqual("", row["unlock_code"]);

            int columns = service.InsertColumnHeader(admin, -1, "M12", "Months");
            header = service.GetColumnHeader(admin, columns, false);
            header.Tables["ColumnsHeader"].Rows[0]["label"] = "Two months";
            Assert.Equal(1, service.UpdateColumnHeader(admin, header));
            // Set -1 lists every column header of the entity; this one is the only one, so it is
            // row 0.
            Assert.Equal("Two months", service.GetColumnHeader(admin, -1, false).Tables["ColumnsHeader"].Rows[0]["label"]);

            service.InsertLinesHeader(admin, -1, "BS", "Balance sheet");
            // Set -1 lists the line headers ordered by name, BS before PL.
            Assert.Equal(new[] { "BS", "PL" }, service.GetLineHeader(admin, -1, false).Tables["LinesHeader"].Rows.Cast<DataRow>().Select(r => (string)r["name"]));
            // The lookup ignores case, so pl finds PL; a name not taken gives -1.
            Assert.Equal(lines, service.LookupLineHeader(admin, "pl"));
            Assert.Equal(-1, service.LookupLineHeader(admin, "CF"));
            Assert.Equal(-1, service.LookupColumnHeader(admin, "Q1"));
        }

        // Line formulas by column (with all eleven segments of a formula, whatever the number of
        // segments read) and attribute filters are saved with the lines and copied with the set; removing all lines keeps the set; the preview counts lines to expand or detail.
        [Fact]
        public void CalcsAttributesRemovalAndPreviews()
        {
            int set = service.InsertLinesHeader(admin, -1, "PL", "Profit and loss");
            DataSet lines = service.GetLines(admin, set, 2);
            // One Guid joins line R10 to its attribute filter row; R20 keeps the Guid.Empty that
            // Row gives it.
            Guid link = Guid.NewGuid();
            // R10 expands and has detail_type 1; R20 only expands.
            Row(lines.Tables["Lines"], "set_id", set, "sequence", 1, "code", "R10", "expand", 1, "detail_type", 1, "attribute_link", link);
            Row(lines.Tables["Lines"], "set_id", set, "sequence", 2, "code", "R20", "expand", 1);
            Row(lines.Tables["line_calcs"], "set_id", set, "line_sequence", 1, "calc_sequence", 1, "column_code", "C3", "formula", "C1*2");
            Row(lines.Tables["line_attributes"], "set_id", set, "attribute_link", link, "filter_sequence", 1, "attribute_start", "A", "attribute_end", "M");
            // The count is of lines, two, not of calcs or filters.
            Assert.Equal(2, service.UpdateLines(admin, lines, 2));
            // The copy carries the calc, the filter and the link Guid unchanged.
            int copy = service.DuplicateLines(admin, -1, "PL2", "Copy", set);
            DataSet read = service.GetLines(admin, copy, 2);
            Assert.Equal("C1*2", read.Tables["line_calcs"].Rows[0]["formula"]);
            Assert.Equal("M", read.Tables["line_attributes"].Rows[0]["attribute_end"]);
            Assert.Equal(link, read.Tables["Lines"].Rows[0]["attribute_link"]);
            // Both lines have expand 1, so two lines to expand; only R10 has detail_type 1, so one
            // detail line.
            Assert.Equal(2, service.PreviewExpandLines(admin, set));
            Assert.Equal(1, service.PreviewBudgetDetailLines(admin, set));

            // RemoveAllLines returns the two lines removed, while the header stays and is still
            // found by name.
            Assert.Equal(2, service.RemoveAllLines(admin, copy));
            Assert.Empty(service.GetLines(admin, copy, 2).Tables["Lines"].Rows.Cast<DataRow>());
            Assert.Equal(copy, service.LookupLineHeader(admin, "PL2"));
        }

        // A save in which one line's height is empty stores nothing: the set keeps the lines,
        // formulas and attribute filters it had, the save returns 0 and the error is logged once.
        [Fact]
        public void LinesSaveWithAnEmptyNumberKeepsTheStoredSet()
        {
            int set = service.InsertLinesHeader(admin, -1, "PL", "Profit and loss");
            DataSet lines = service.GetLines(admin, set, 0);
            Guid link = Guid.NewGuid();
            Row(lines.Tables["Lines"], "set_id", set, "sequence", 1, "code", "R10", "attribute_link", link);
            Row(lines.Tables["Lines"], "set_id", set, "sequence", 2, "code", "R20");
            Row(lines.Tables["line_calcs"], "set_id", set, "line_sequence", 1, "calc_sequence", 1, "column_code", "C3", "formula", "C1*2");
            Row(lines.Tables["line_attributes"], "set_id", set, "attribute_link", link, "filter_sequence", 1, "attribute_start", "A", "attribute_end", "M");
            Assert.Equal(2, service.UpdateLines(admin, lines, 0));

            lines = service.GetLines(admin, set, 0);
            lines.Tables["Lines"].Rows[0]["label"] = "Sales";
            // R20's height is made DBNull, while R10 gets a label and R30 is added in the same
            // DataSet.
            lines.Tables["Lines"].Rows[1]["height"] = DBNull.Value;
            Row(lines.Tables["Lines"], "set_id", set, "sequence", 3, "code", "R30");
            // The whole save is refused: it returns 0, one UpdateLines event is logged, and
            // neither the label nor R30 is stored.
            Assert.Equal(0, service.UpdateLines(admin, lines, 0));
            Assert.Equal(1, Convert.ToInt32(Sql("select count(*) from events where feature='UpdateLines'")));
            DataSet read = service.GetLines(admin, set, 0);
            // The labels read back empty because Row stored "" and the Sales change was not saved.
            Assert.Equal(new[] { "R10 ", "R20 " }, read.Tables["Lines"].Rows.Cast<DataRow>().Select(r => r["code"] + " " + r["label"]));
            Assert.Equal("C1*2", read.Tables["line_calcs"].Rows.Cast<DataRow>().Single()["formula"]);
            Assert.Equal("M", read.Tables["line_attributes"].Rows.Cast<DataRow>().Single()["attribute_end"]);
        }

        // Likewise a save in which one column's year or one header's span is empty: the set keeps
        // the columns and headers it had.
        [Fact]
        public void ColumnsSaveWithAnEmptyNumberKeepsTheStoredSet()
        {
            int set = service.InsertColumnHeader(admin, -1, "M12", "Two months");
            DataSet columns = service.GetColumns(admin, set);
            Row(columns.Tables["Columns"], "set_id", set, "sequence", 1, "code", "C1", "label", "January", "year", 2026);
            Row(columns.Tables["Columns"], "set_id", set, "sequence", 2, "code", "C2", "label", "February", "year", 2026);
            Assert.Equal(2, service.UpdateColumns(admin, columns));

            columns = service.GetColumns(admin, set);
            columns.Tables["Columns"].Rows[0]["label"] = "Jan";
            // As with lines, one DBNull year makes the save of all three changes return 0.
            columns.Tables["Columns"].Rows[1]["year"] = DBNull.Value;
            Row(columns.Tables["Columns"], "set_id", set, "sequence", 3, "code", "C3", "label", "March", "year", 2026);
            Assert.Equal(0, service.UpdateColumns(admin, columns));
            Assert.Equal(1, Convert.ToInt32(Sql("select count(*) from events where feature='UpdateColumns'")));
            Assert.Equal(new[] { "C1 January", "C2 February" }, service.GetColumns(admin, set).Tables["Columns"].Rows.Cast<DataRow>().Select(r => r["code"] + " " + r["label"]));

            DataSet headers = service.GetColumnHeaders(admin, set);
            Row(headers.Tables["Column_Headers"], "set_id", set, "header_row_num", 1, "column_num", 1, "col_span_start", 1, "col_span_end", 2, "label", "Actual");
            Assert.Equal(1, service.UpdateColumnHeaders(admin, headers));
            headers = service.GetColumnHeaders(admin, set);
            headers.Tables["Column_Headers"].Rows[0]["label"] = "Budget";
            // The second header row is added, and col_span_end is then set to DBNull over the 0
            // that Row gave it.
            Row(headers.Tables["Column_Headers"], "set_id", set, "header_row_num", 2, "column_num", 1, "col_span_start", 1, "label", "Months")["col_span_end"] = DBNull.Value;
            Assert.Equal(0, service.UpdateColumnHeaders(admin, headers));
            // The label change to Budget is not stored either.
            Assert.Equal("Actual", service.GetColumnHeaders(admin, set).Tables["Column_Headers"].Rows.Cast<DataRow>().Single()["label"]);
        }

        // A formula typed into a line over accounts and a range is stored as a tree node of the set
        // (scenario -1) that the line names and expansion follows; storing it again rebuilds it.
        // A converted account set is found by its conversion comment.
        [Fact]
        public void LineRangeFormulaAndConvertedSets()
        {
            int set = AccountLines("ACC");
            // The terms of the formula 4000-5000 TO 5999: each row holds a code or range and the
            // operator before it, empty for the first.
            var terms = new DataTable("terms");
            terms.Columns.Add("id_code");
            terms.Columns.Add("operator");
            terms.Rows.Add("4000", "");
            terms.Rows.Add("5000 TO 5999", "-");
            // Scenario 0 gives -1; the node is made only for scenario -1.
            Assert.Equal(-1, service.UpdateLineRangeFormula(admin, 0, 1, -1, "4000-5000 TO 5999", terms, set));
            int node = service.UpdateLineRangeFormula(admin, -1, 1, -1, "4000-5000 TO 5999", terms, set);
            Assert.True(node < -1);
            terms.Rows.RemoveAt(0);
            // Storing again with only the range term gives the same node id, rebuilt from the new
            // terms.
            Assert.Equal(node, service.UpdateLineRangeFormula(admin, -1, 1, -1, "4000-5000 TO 5999", terms, set));

            DataSet lines = service.GetLines(admin, set, 2);
            // R10 now names the node instead of account 4200.
            lines.Tables["Lines"].Rows[0]["segment_id01"] = node;
            service.UpdateLines(admin, lines, 2);
            DataTable expanded = service.GetExpandedLines(admin, set, 2, "").Tables["Lines"];
            // Traced: R10 expands to 5000 and 5100, the accounts of the remaining range term;
            // 4000, dropped from the terms, no longer appears.
            Assert.Equal(new[] { "5000", "5100" }, expanded.Select("code='R10'").Select(r => (string)r["segment_code01"]));

            // A summary whose comment ends with the account set name 4*.
            Summary("SALES", "Converted from FRx Account Set 4*", ItemId(1, "4000"));
            // With these arguments the lookup by 4* finds SALES; with 1 as the last argument it
            // finds nothing and gives "".
            Assert.Equal("SALES", service.LookupConvertedAcctSet(admin, "4*", 1, 0, 0));
            Assert.Equal("", service.LookupConvertedAcctSet(admin, "4*", 1, 0, 1));
        }

        // Folders nest; a set or folder moves to another folder; a deleted folder's contents move
        // up to its parent; a folder name is found only under its own parent.
        [Fact]
        public void FoldersMoveAndDelete()
        {
            int outer = service.InsertLinesFolder(admin, -1, "Outer");
            int inner = service.InsertLinesFolder(admin, outer, "Inner");
            int set = service.InsertLinesHeader(admin, inner, "PL", "Profit and loss");
            // The name Inner is found only under Outer, not at the root.
            Assert.Equal(-1, service.FindLineFolder(admin, -1, "Inner"));
            Assert.Equal(inner, service.FindLineFolder(admin, outer, "Inner"));
            // Deleting Inner moves PL up to Outer.
            service.DeleteLinesFolder(admin, inner);
            // Finds the parent of the tree row with the given child id and folder flag; [0] throws
            // if there is no such row.
            Func<DataSet, int, bool, object> parent = (tree, id, folder) => tree.Tables[0].Select("[child]=" + id + " and child_is_folder=" + (folder ? 1 : 0))[0]["parent"];
            Assert.Equal(outer, parent(service.GetLinesTree(admin), set, false));
            // UpdateLinesFolder with 0 moves the set, which is not a folder, to the root.
            service.UpdateLinesFolder(admin, set, -1, 0);
            Assert.Equal(-1, parent(service.GetLinesTree(admin), set, false));
            // Only Outer remains as a folder.
            Assert.Single(service.GetLinesTree(admin).Tables[0].Select("child_is_folder=1"));
            // Deleting a set leaves the folder whose id is the set's id as it was.
            Assert.Equal(outer, set);
            // BS goes into Outer, whose id equals the id of PL.
            int other = service.InsertLinesHeader(admin, outer, "BS", "Balance sheet");
            service.DeleteLines(admin, set);
            // BS is still under Outer after PL is deleted.
            Assert.Equal(outer, parent(service.GetLinesTree(admin), other, false));

            outer = service.InsertColumnsFolder(admin, -1, "Outer");
            inner = service.InsertColumnsFolder(admin, outer, "Inner");
            set = service.InsertColumnHeader(admin, inner, "M12", "Months");
            Assert.Equal(inner, service.FindColumnsFolder(admin, outer, "Inner"));
            service.DeleteColumnsFolder(admin, inner);
            Assert.Equal(outer, parent(service.GetColumnsTree(admin), set, false));
            // Outer is moved with flag 1, as a folder, to the root, where it already is.
            service.UpdateColumnsFolder(admin, outer, -1, 1);
            service.UpdateColumnsFolder(admin, set, -1, 0);
            Assert.Equal(-1, parent(service.GetColumnsTree(admin), set, false));
            other = service.InsertColumnHeader(admin, outer, "Q1", "Quarter");
            Assert.Equal(outer, set);
            service.DeleteColumns(admin, set);
            Assert.Equal(outer, parent(service.GetColumnsTree(admin), other, false));
        }

        // The values a line may filter transactions on: those of the attribute's column in the
        // year's transactions of the accounts given (a summary: its accounts) that contain the text.
        [Fact]
        public void AttributeFilterLookup()
        {
            Chart();
            int company = ItemId(0, "100"), sales = ItemId(1, "4000"), services = ItemId(1, "4100"), costs = ItemId(1, "5000");
            int revenue = Summary("REV", "", sales, services);
            // Column 1 of the transaction attributes is ref_nbr.
            Sql("insert into transaction_attr(entity_id,attr_type,col_num,name,label) values(0,0,1,'ref_nbr','Reference')");
            // Six transactions in period 1 for company 100, each of amount 10: four to 4000 (one
            // of them in a different year), and one each to 4100 and 5000.
            foreach (object[] t in new[] { new object[] { 2026, sales, "INV-1" }, new object[] { 2026, services, "INV-2" }, new object[] { 2026, sales, "INV-1" }, new object[] { 2026, costs, "INV-3" }, new object[] { 2025, sales, "INV-4" }, new object[] { 2026, sales, "PO-5" } })
                Sql("insert into gl_transactions(entity_id,year,period,seg00_id,seg01_id,ref_nbr,amount) values(0," + t[0] + ",1," + company + "," + t[1] + ",'" + t[2] + "',10)");
            // Passes the company and one account, with -1 for the other nine segments, and returns
            // the attribute column of TransSearch.
            Func<int, int, string, int, string[]> lookup = (field, year, text, account) =>
                service.GetAttributeFilterLookup(admin, field, year, text, company, account, -1, -1, -1, -1, -1, -1, -1, -1, -1).Tables["TransSearch"].Rows.Cast<DataRow>().Select(r => (string)r["attribute"]).ToArray();
            // Traced: REV covers 4000 and 4100, which in that year have INV-1 twice, INV-2 and
            // PO-5; "inv" matches regardless of case, and INV-1 comes back once.
            Assert.Equal(new[] { "INV-1", "INV-2" }, lookup(1, 2026, "inv", revenue));
            Assert.Equal(new[] { "INV-1", "PO-5" }, lookup(1, 2026, "", sales));
            // Year 0 and account -1 filter on neither, giving all five distinct values.
            Assert.Equal(new[] { "INV-1", "INV-2", "INV-3", "INV-4", "PO-5" }, lookup(1, 0, "", -1));
            // No attribute is defined for column 2.
            Assert.Empty(lookup(2, 2026, "", -1));
        }

        // Where a set is used: the input forms (and reports) that name it.
        [Fact]
        public void WhereLineAndColumnSetsAreUsed()
        {
            int lines = service.InsertLinesHeader(admin, -1, "PL", "Profit and loss");
            int columns = service.InsertColumnHeader(admin, -1, "M12", "Months");
            int compare = service.InsertColumnHeader(admin, -1, "PY", "Prior year");
            int form = service.InsertInputDefinitionHeader(admin, -1, "OPEX", "Operating expenses");
            DataSet definition = service.GetInputDefinitions(admin, 0, form, true, 0);
            DataRow header = definition.Tables["InputDef"].Rows[0];
            header["lines_id"] = lines;
            header["columns_id"] = columns;
            // The form names both column sets, the second through columns_id2.
            header["columns_id2"] = compare;
            Assert.Equal(1, service.UpdateInputDefinitionHeader(admin, definition));
            int report = service.InsertReportDefinitionHeader(admin, -1, "PL01", "Profit and loss report");
            // The Reports table is copied so that it can be added to a new DataSet, since the
            // original still belongs to the one GetReportDefinitions returned.
            DataTable reports = service.GetReportDefinitions(admin, 0, report, true).Tables["Reports"].Copy();
            reports.Rows[0]["lines_id"] = lines;
            reports.Rows[0]["columns_id"] = columns;
            reports.Rows[0]["unlock_code"] = "";
            var reportSet = new DataSet();
            reportSet.Tables.Add(reports);
            Assert.Equal(1, service.UpdateReportDefinitionHeader(admin, reportSet));
            // One text for each row of where_used: its type, id, name and label.
            Func<DataSet, string[]> used = set => set.Tables["where_used"].Rows.Cast<DataRow>().Select(r => r["type"] + " " + r["id"] + " " + r["name"] + " " + r["label"]).ToArray();
            // The report is listed first and then the input form.
            Assert.Equal(new[] { "Report " + report + " PL01 Profit and loss report", "Input Form " + form + " OPEX Operating expenses" }, used(service.GetLinesWhereUsed(admin, lines, 0)));
            // M12 is named by both the form and the report; PY is named only by the form's
            // columns_id2.
            Assert.Equal(2, used(service.GetColumnsWhereUsed(admin, columns, 0)).Length);
            Assert.Single(used(service.GetColumnsWhereUsed(admin, compare, 0)));
            // A new set that no form or report names is used nowhere.
            Assert.Empty(used(service.GetLinesWhereUsed(admin, service.InsertLinesHeader(admin, -1, "BS", "Balance sheet"), 0)));
        }
    }
}
