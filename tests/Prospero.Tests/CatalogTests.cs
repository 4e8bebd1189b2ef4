/*
 * Builds a full set of report definitions in the middle tier as user admin, has
 * ProsperoDefExporter write them to a .prx file in a temporary folder for each test instance, then
 * checks the file part by part. Define stores segments, items, a tree, book codes, a number
 * format, a line set, a column set and a report. ExportData selects every element that
 * GetCatalogView lists and passes the selection to GetCatlogExportData. Exporter message boxes are
 * closed when the application goes idle, and their title and text are collected in messages, so
 * each test asserts on that list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ProsperoExporter;
using Xunit;

namespace Prospero.Tests
{
    // The catalog of the middle tier (GetCatalogView, GetCatlogExportData) written
    // to a .prx file by ProsperoDefExporter and read back. 006 shows its errors in message boxes:
    // under an X display (xvfb-run) each box is closed as it opens and its text kept, as in
    // GarveTorTests.
    [Collection("Database")]
    public class CatalogTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form makes the folder unique for each test instance. The constructor
        /// creates it and Dispose deletes it with everything written into it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "catalog-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds one "title: text" entry per closed form, in the order the forms were found open.
        /// Tests clear it between steps.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// True only when DISPLAY is set and non-empty. Only then is the idle handler hooked, so
        /// without a display no text is ever collected.
        /// </summary>
        private readonly bool display = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"));
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own service from
        /// MiddleTierTests.FreshService and its own log-on.
        /// </summary>
        private readonly DalsaNex.DalsaNex service;
        /// <summary>
        /// The log-on result for admin, passed as the first argument of every service call below.
        /// </summary>
        private readonly DataSet admin;
        private readonly ProsperoDefExporter exporter = new ProsperoDefExporter();

        public CatalogTests()
        {
            service = MiddleTierTests.FreshService();
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
            Directory.CreateDirectory(folder);
            // Unhooked in Dispose under the same condition, so the handler does not outlive this
            // test instance.
            if (display)
                Application.Idle += CloseMessageBoxes;
        }

        public void Dispose()
        {
            if (display)
                Application.Idle -= CloseMessageBoxes;
            Directory.Delete(folder, true);
        }

        // Mono's message box keeps its text in msgbox_text.
        private void CloseMessageBoxes(object sender, EventArgs e)
        {
            // ToArray takes a snapshot because Close removes the form from OpenForms, and
            // enumerating a changing collection would throw. Every open form is closed, not only
            // message boxes. A form without msgbox_text leaves its entry ending in ": ".
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                messages.Add(form.Text + ": " + text?.GetValue(form));
                form.Close();
            }
        }

        /// <summary>
        /// Builds a one-table DataSet from a comma-separated column list. item_type is always int,
        /// parent_id is int only in RollupParentsData, and every other column is string. So ids
        /// passed into Exports or RollupsTreeData are stored as text.
        /// </summary>
        private static DataSet Table(string name, string columns, params object[][] rows)
        {
            var table = new DataTable(name);
            foreach (string column in columns.Split(','))
                table.Columns.Add(column, column == "item_type" || (column == "parent_id" && name == "RollupParentsData") ? typeof(int) : typeof(string));
            foreach (object[] row in rows)
                table.Rows.Add(row);
            var set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        // A new row of the table with every column given a zero value, then the values named.
        private static void Row(DataTable table, params object[] values)
        {
            DataRow row = table.NewRow();
            // Every column first gets a default value: "" for strings, Guid.Empty for Guids, -1
            // for columns named segment_id..., and 0 otherwise, converted to the column type.
            // Example: the R30 line below sets no segment, so segment_id00 and segment_id01 stay
            // -1.
            foreach (DataColumn c in table.Columns)
                row[c] = c.DataType == typeof(string) ? "" : c.DataType == typeof(Guid) ? (object)Guid.Empty : Convert.ChangeType(c.ColumnName.StartsWith("segment_id") ? -1 : 0, c.DataType);
            // The values must come as name, value pairs. Each pair overwrites the default of the
            // named column.
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            table.Rows.Add(row);
        }

        // One table of a set that the client read, to send back on its own.
        private static DataSet Only(DataSet read, string table)
        {
            var set = new DataSet();
            // A DataTable can belong to only one DataSet, so the table is copied rather than moved
            // out of read.
            set.Tables.Add(read.Tables[table].Copy());
            return set;
        }

        private static IEnumerable<string> Column(DataSet set, string table, string column)
        {
            // Returns each row's value as text, and DBNull becomes "".
            return set.Tables[table].Rows.Cast<DataRow>().Select(r => r[column].ToString());
        }

        private int ItemId(int segment, string code)
        {
            // Reads the segment's items and picks the single row with that code. Single throws if
            // the code is missing or appears twice.
            return (int)service.GetSegments(admin, segment, -1).Tables[0].Select("code='" + code + "'").Single()["item_id"];
        }

        // The definitions of entity 0 (earlier jobs): segments 0 and 1 with their items, a tree in
        // scenario 0 (REV over 4000 and 4100, TOT over REV and the range 5000 TO 5999), book
        // codes, a number format, a line set PL over them, a column set M12 with a header row, and
        // a report PL01 over both with a header and an override for company 100.
        private void Define()
        {
            // The columns below use book_code 2, and the exported columns show it as Budget. So
            // Budget is expected to be stored second, after Actual.
            service.UpdateBookCodes(admin, Table("bookcodes", "status,book_code_id,label,inactive,comment,is_default,allow_data_entry,budget_open_years",
                new object[] { 1, 0, "Actual", 0, "GL actuals", 1, 0, "" }, new object[] { 1, 0, "Budget", 0, "", 0, 1, "2026" }));
            service.UpdateNumberFormats(admin, Table("number_formats", "status,format_id,format_name,format_string,inactive,comment", new object[] { 1, 0, "Thousands", "#,##0,", 0, "" }));
            service.UpdateSegmentDefinitions(admin, Table("segments", "entity_id,segment_id,code,label,default_code,max_length,presum,active,natural_account,variable_length,default_summary,default_item,acct_drill_label,Status",
                new object[] { 0, 0, "CO", "Company", "", 10, 0, 1, 0, 0, -1, -1, 0, 2 }, new object[] { 0, 1, "ACC", "Account", "", 10, 0, 1, 1, 0, -1, -1, 0, 2 }));
            // Items are sent with item_id -1, and the service gives them their ids. ItemId reads
            // those ids back by code.
            service.UpdateSegments(admin, 0, Table("segment00", "status,item_id,code,label,alt_label,inactive,is_summary,orig_label,item_type", new object[] { 1, -1, "100", "Head office", "", 0, 0, "", 0 }), -1, -1, false);
            service.UpdateSegments(admin, 1, Table("segment01", "status,item_id,code,label,alt_label,inactive,is_summary,orig_label,item_type",
                new[] { "4000", "4100", "5000", "5100" }.Select(c => new object[] { 1, -1, c, "Account " + c, "", 0, 0, "", 0 }).ToArray()), -1, -1, false);

            // Parents go in with negative ids. The stored rows come back in the same order, which
            // is how rev and tot are read by position.
            DataSet parents = Table("RollupParentsData", "parent_id,status,code,name,alt_label,item_type,inactive,comment,is_root", new object[] { -2, 1, "REV", "Revenue", "", 0, 0, "", 0 }, new object[] { -3, 1, "TOT", "Total", "", 0, 0, "", 1 });
            DataTable stored = service.StoreTreeParents(admin, 0, 1, -1, parents, false).Tables[0];
            string rev = stored.Rows[0]["parent_id"].ToString(), tot = stored.Rows[1]["parent_id"].ToString();
            // Returns the id of the summary made for the range. The tree below links this summary
            // like any other child.
            int costs = service.UpdateWildcardSummary(admin, 0, 1, -1, "5000 TO 5999", "Costs", 0);
            // Four links: REV over 4000 and 4100, and TOT over REV (multiplier 1) and the range
            // (multiplier -1), so TOT adds REV and subtracts the range. The second table names the
            // parents whose children are stored, and 4 is the number of links written.
            DataSet tree = Table("RollupsTreeData", "parent_id,child_id,multiplier", new object[] { rev, ItemId(1, "4000"), 1 }, new object[] { rev, ItemId(1, "4100"), 1 }, new object[] { tot, rev, 1 }, new object[] { tot, costs, -1 });
            tree.Tables.Add(Table("RollupParentsData", "parent_id", new object[] { rev }, new object[] { tot }).Tables[0].Copy());
            Assert.Equal(4, service.StoreTree(admin, 0, 1, -1, tree, false));

            int set = service.InsertLinesHeader(admin, -1, "PL", "Profit and loss");
            DataSet lines = service.GetLines(admin, set, 2);
            // R10 and R20 point at company 100 and a summary in segment 1.
            Row(lines.Tables["Lines"], "set_id", set, "sequence", 1, "code", "R10", "label", "Revenue", "segment_id00", ItemId(0, "100"), "segment_id01", int.Parse(rev));
            Row(lines.Tables["Lines"], "set_id", set, "sequence", 2, "code", "R20", "label", "Costs", "segment_id00", ItemId(0, "100"), "segment_id01", costs);
            // R30 carries only a formula, and its segment ids stay at the -1 default.
            Row(lines.Tables["Lines"], "set_id", set, "sequence", 3, "code", "R30", "label", "Margin", "line_formula", "R10+R20");
            Assert.Equal(3, service.UpdateLines(admin, lines, 2));

            // set now holds the column set's id, which the report takes as columns_id below.
            set = service.InsertColumnHeader(admin, -1, "M12", "Two months");
            DataSet columns = service.GetColumns(admin, set);
            Row(columns.Tables["Columns"], "set_id", set, "sequence", 1, "code", "C1", "label", "January", "book_code", 2, "year", 2026, "period", "1");
            Row(columns.Tables["Columns"], "set_id", set, "sequence", 2, "code", "C2", "label", "February", "book_code", 2, "year", 2026, "period", "2");
            Assert.Equal(2, service.UpdateColumns(admin, columns));
            DataSet headers = service.GetColumnHeaders(admin, set);
            Row(headers.Tables["Column_Headers"], "set_id", set, "header_row_num", 1, "column_num", 1, "col_span_start", 1, "col_span_end", 2, "label", "Budget");
            Assert.Equal(1, service.UpdateColumnHeaders(admin, headers));

            // The report is inserted as a bare header, read back with all its tables, edited, and
            // sent back one table at a time through Only.
            int report = service.InsertReportDefinitionHeader(admin, -1, "PL01", "Profit and loss by month");
            DataSet read = service.GetReportDefinitions(admin, 0, report, true);
            DataRow def = read.Tables["Reports"].Rows[0];
            // Every line row carries the line set's id, since set has since been reused for the
            // column set.
            def["lines_id"] = lines.Tables["Lines"].Rows[0]["set_id"];
            def["columns_id"] = set;
            Assert.Equal(1, service.UpdateReportDefinitionHeader(admin, Only(read, "Reports")));
            DataSet header = Only(read, "ReportHeaders");
            Row(header.Tables[0], "report_id", report, "header_row_num", 1, "center_text", "Head office");
            Assert.Equal(1, service.UpdateReportHeaders(admin, header));
            DataSet overrides = Only(read, "ReportOverrides");
            // The override keeps the same line set for company 100. The export shows it as "100
            // PL".
            Row(overrides.Tables[0], "status", 1, "report_id", report, "alt_lines", def["lines_id"], "segment_id00", ItemId(0, "100"));
            Assert.Equal(1, service.UpdateReportOverrides(admin, overrides));
        }

        // Everything the catalog lists, chosen for export as the client chooses it (ElementType 0
        // a report, 1 a line set, 2 a column set), with the segments and trees.
        private DataSet ExportData()
        {
            DataSet catalog = service.GetCatalogView(admin);
            DataSet export = Table("Exports", "ElementID,ElementType");
            string[] lists = { "ReportList", "LinesList", "ColumnsList" };
            // The loop index is the ElementType: 0 for ReportList, 1 for LinesList, 2 for
            // ColumnsList. A list the catalog does not return is skipped. After Define this adds
            // three rows: the report's report_id with 0, and the two sets' set_id with 1 and 2.
            for (int type = 0; type < 3; type++)
                if (catalog.Tables.Contains(lists[type]))
                        foreach (DataRow row in catalog.Tables[lists[type]].Rows)
                        export.Tables[0].Rows.Add(row[type == 0 ? "report_id" : "set_id"], type);
            return service.GetCatlogExportData(admin, export, true);
        }

        // The definitions listed by the catalog, exported to a .prx, read back.
        [Fact]
        public void CatalogExportWritesAPrxThatReadsBack()
        {
            Define();
            DataSet catalog = service.GetCatalogView(admin);
            Assert.Equal(new[] { "PL01 PL M12" }, catalog.Tables["ReportList"].Rows.Cast<DataRow>().Select(r => r["name"] + " " + r["line_name"] + " " + r["column_name"]));
            Assert.Equal(new[] { "PL" }, Column(catalog, "LinesList", "name"));
            Assert.Equal(new[] { "M12 admin" }, catalog.Tables["ColumnsList"].Rows.Cast<DataRow>().Select(r => r["name"] + " " + r["created_by"]));

            string prx = Path.Combine(folder, "catalog.prx");
            // -1 is also what a refused overwrite returns (see the last test), so the empty
            // messages list is what shows the export went through.
            Assert.Equal(-1, exporter.ExportProsperoDefinitions(prx, ExportData()));
            Assert.Empty(messages);

            DataSet read = exporter.ReadImportDefinitions(prx);
            // Later lookups use the ids as read from the file, not the ids Define got from the
            // service.
            DataRow listed = read.Tables["ReportList"].Rows.Cast<DataRow>().Single();
            Assert.Equal("PL01 PL M12", listed["name"] + " " + listed["line_name"] + " " + listed["column_name"]);
            DataSet report = exporter.GetReportDefinition(prx, Convert.ToInt32(listed["report_id"]));
            Assert.Equal("Profit and loss by month PL M12", report.Tables["ReportDef"].Rows[0]["label"] + " " + report.Tables["ReportDef"].Rows[0]["lines_name"] + " " + report.Tables["ReportDef"].Rows[0]["columns_name"]);
            Assert.Equal(new[] { "Head office" }, Column(report, "ReportHeaders", "center_text"));
            Assert.Equal(new[] { "100 PL" }, report.Tables["ReportOverrides"].Rows.Cast<DataRow>().Select(r => r["segment_code00"] + " " + r["line_name"]));
            int lineSet = Convert.ToInt32(read.Tables["LinesList"].Rows.Cast<DataRow>().Single(r => r["name"].Equals("PL"))["set_id"]);
            int columnSet = Convert.ToInt32(read.Tables["ColumnsList"].Rows.Cast<DataRow>().Single(r => r["name"].Equals("M12"))["set_id"]);
            DataSet lines = exporter.GetLineDefinition(prx, lineSet);
            Assert.Equal("Profit and loss", lines.Tables["LineDef"].Rows[0]["label"]);
            // Each row text joins code, segment_code00, line_formula and segment_code01, then
            // trims it. R10 gives "R10 " + "100" + "" + " REV", and R30 gives "R30 " + "" +
            // "R10+R20" + " " + "", whose trailing space Trim removes.
            Assert.Equal(new[] { "R10 100 REV", "R20 100 5000 TO 5999", "R30 R10+R20" },
                lines.Tables["Lines"].Rows.Cast<DataRow>().Select(r => r["code"] + " " + r["segment_code00"] + r["line_formula"] + " " + r["segment_code01"]).Select(t => t.Trim()));
            DataSet columns = exporter.GetColumnDefinition(prx, columnSet);
            Assert.Equal(new[] { "C1 January Budget", "C2 February Budget" }, columns.Tables["Columns"].Rows.Cast<DataRow>().Select(r => r["code"] + " " + r["label"] + " " + r["book_code"]));
            Assert.Equal(new[] { "Budget" }, Column(columns, "ColumnHeaders", "label"));

            Assert.Equal(new[] { "CO", "ACC" }, Column(exporter.GetSegmentDefinition(prx), "SegmentDef", "code"));
            DataSet items = exporter.GetSegmentItems(prx, 1);
            Assert.Equal(new[] { "4000", "4100", "5000", "5100" }, Column(items, "SegmentItems", "code"));
            // The order in the file is not asserted, so the codes are sorted by length. REV and
            // TOT are both three long, and the stable sort keeps them in the order read.
            Assert.Equal(new[] { "REV", "TOT", "5000 TO 5999" }, Column(items, "SummaryItems", "code").OrderBy(c => c.Length));
            // TOT's parent_id as stored in the file, used to list its children.
            int tot = Convert.ToInt32(items.Tables["SummaryItems"].Select("code='TOT'")[0]["parent_id"]);
            // The children come back with their multipliers, so the range keeps its -1.
            Assert.Equal(new[] { "5000 TO 5999 -1", "REV 1" }, exporter.GetTreeItems(prx, 1, tot).Tables["TreeItems"].Rows.Cast<DataRow>().Select(r => r["code"] + " " + r["multiplier"]).OrderBy(c => c));
            Assert.Equal(new[] { "Actual", "Budget" }, Column(exporter.GetBookCodes(prx), "BookCodes", "label"));
            Assert.Equal(new[] { "#,##0," }, Column(exporter.GetNumberFormats(prx), "NumberFormats", "format_string"));
            Assert.Empty(messages);
        }

        // A tree read from a .prx comes back into a new tree scenario as the client imports it: its
        // summary items (ImportSummaryItems), then each one's children matched by code in the tree
        // or the catalog (DoImportTreeFromCatalog); ranges come with their summaries, and
        // DoImportTreeRangeFromCatalog writes nothing.
        [Fact]
        public void TreeFromAPrxImportsIntoAnotherScenario()
        {
            Define();
            string prx = Path.Combine(folder, "catalog.prx");
            exporter.ExportProsperoDefinitions(prx, ExportData());
            // A new tree scenario for entity 0, so the import does not land on the tree Define
            // stored in scenario 0.
            int scenario = service.InsertTreeSet(admin, 0, "Imported");

            // Each returned row pairs the summary's id in the file (old_parent_id) with the id it
            // got in the new scenario (parent_id).
            DataTable added = service.ImportSummaryItems(admin, exporter.GetSegmentItems(prx, 1).Tables["SummaryItems"], scenario, 1, false, false);
            int links = 0;
            foreach (DataRow summary in added.Rows)
            {
                DataSet tree = exporter.GetTreeItems(prx, 1, Convert.ToInt32(summary["old_parent_id"]));
                // Children are read from the file under the old id and stored under the new one.
                // The return value counts the links written.
                links += service.DoImportTreeFromCatalog(admin, scenario, (int)summary["parent_id"], tree.Tables["TreeItems"], 1);
                Assert.Equal(0, service.DoImportTreeRangeFromCatalog(admin, scenario, (int)summary["parent_id"], tree.Tables["RangeItems"], tree.Tables["ExceptionItems"], 1));
            }
            // REV's two links plus TOT's two, the same four that Define stored.
            Assert.Equal(4, links);
            Assert.Empty(messages);

            DataTable rollups = service.GetTree(admin, scenario, 1, -1, false, -1).Tables["rollups"];
            int rev = (int)added.Select("code='REV'")[0]["parent_id"], tot = (int)added.Select("code='TOT'")[0]["parent_id"];
            Assert.Equal(new[] { "4000", "4100" }, rollups.Select("parent_id=" + rev).Select(r => r["code"].ToString()).OrderBy(c => c));
            Assert.Equal(new[] { "5000 TO 5999 -1", "REV 1" }, rollups.Select("parent_id=" + tot).Select(r => r["code"] + " " + r["multiplier"]).OrderBy(c => c));
        }

        // What the exporter checks: a file that is not there, one that is not a .prx, and an
        // existing file that the user does not agree to overwrite, which is left as it was.
        [Fact]
        public void ExporterErrorsAreShownInMessageBoxes()
        {
            // Without a display nothing is collected, so none of the message checks below could
            // pass.
            Assert.True(display, "ProsperoExporter shows its errors in a message box: run the tests under xvfb-run.");
            string missing = Path.Combine(folder, "missing.prx");
            // A missing file gives a DataSet with no tables and exactly one box.
            Assert.Empty(exporter.ReadImportDefinitions(missing).Tables);
            Assert.Equal(new[] { "Prospero: Import file not found or cannot be opened." }, messages);

            messages.Clear();
            string text = Path.Combine(folder, "notes.prx");
            File.WriteAllText(text, "not a definition file");
            // A text file named .prx gives no tables and two boxes, and both mention "not a
            // database".
            Assert.Empty(exporter.GetBookCodes(text).Tables);
            Assert.Equal(2, messages.Count);
            Assert.All(messages, m => Assert.Contains("not a database", m));

            messages.Clear();
            // The file exists, so the exporter asks before overwriting. The question box is closed
            // by the idle handler, the file keeps its text, and the return is still -1.
            Assert.Equal(-1, exporter.ExportProsperoDefinitions(text, ExportData()));
            Assert.Equal(new[] { "Prospero: A file with that name already exists. Are you sure you want to overwrite this file?" }, messages);
            Assert.Equal("not a definition file", File.ReadAllText(text));
        }
    }
}
