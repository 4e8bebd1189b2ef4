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
    // Jobs 19 and 23: the catalog of the middle tier (GetCatalogView, GetCatlogExportData) written
    // to a .prx file by ProsperoDefExporter and read back. 006 shows its errors in message boxes:
    // under an X display (xvfb-run) each box is closed as it opens and its text kept, as in
    // GarveTorTests.
    [Collection("Database")]
    public class CatalogTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "catalog-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> messages = new List<string>();
        private readonly bool display = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"));
        private readonly DalsaNex.DalsaNex service;
        private readonly DataSet admin;
        private readonly ProsperoDefExporter exporter = new ProsperoDefExporter();

        public CatalogTests()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            SqlServerDatabase.Create("Data Source=" + Path.Combine(bin, "prospero-test.db"), Path.Combine(bin, "schema.sql"));
            service = new DalsaNex.DalsaNex();
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
            Directory.CreateDirectory(folder);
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
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                messages.Add(form.Text + ": " + text?.GetValue(form));
                form.Close();
            }
        }

        private static DataSet Table(string name, string[] columns, params object[][] rows)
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

        private static IEnumerable<object> Column(DataSet set, string table, string column)
        {
            return set.Tables[table].Rows.Cast<DataRow>().Select(r => r[column]);
        }

        // Job 19 and 23: the definitions of the entity, chosen from the catalog, into a .prx and back.
        [Fact]
        public void CatalogExportWritesAPrxThatReadsBack()
        {
            service.UpdateBookCodes(admin, Table("bookcodes", new[] { "status", "book_code_id", "label", "inactive", "comment", "is_default", "allow_data_entry", "budget_open_years" },
                new object[] { 1, 0, "Actual", 0, "GL actuals", 1, 0, "" }, new object[] { 1, 0, "Budget", 0, "", 0, 1, "2026" }));
            service.UpdateNumberFormats(admin, Table("number_formats", new[] { "status", "format_id", "format_name", "format_string", "inactive", "comment" },
                new object[] { 1, 0, "Thousands", "#,##0,", 0, "" }));

            DataSet export = Table("Exports", new[] { "ElementID", "ElementType" });
            DataSet data = service.GetCatlogExportData(admin, export, true);
            string prx = Path.Combine(folder, "catalog.prx");
            Assert.Equal(-1, exporter.ExportProsperoDefinitions(prx, data));
            Assert.Empty(messages);

            Assert.Equal(new object[] { "Actual", "Budget" }, Column(exporter.GetBookCodes(prx), "BookCodes", "label"));
            Assert.Equal(new object[] { "#,##0," }, Column(exporter.GetNumberFormats(prx), "NumberFormats", "format_string"));
            Assert.Empty(messages);
        }

        // What the exporter checks: a file that is not there, one that is not a .prx, and an
        // existing file that the user does not agree to overwrite, which is left as it was.
        [Fact]
        public void ExporterErrorsAreShownInMessageBoxes()
        {
            Assert.True(display, "ProsperoExporter shows its errors in a message box: run the tests under xvfb-run.");
            string missing = Path.Combine(folder, "missing.prx");
            Assert.Empty(exporter.ReadImportDefinitions(missing).Tables);
            Assert.Equal(new[] { "Prospero: Import file not found or cannot be opened." }, messages);

            messages.Clear();
            string text = Path.Combine(folder, "notes.prx");
            File.WriteAllText(text, "not a definition file");
            Assert.Empty(exporter.GetBookCodes(text).Tables);
            Assert.Equal(2, messages.Count);
            Assert.All(messages, m => Assert.Contains("not a database", m));

            messages.Clear();
            Assert.Equal(-1, exporter.ExportProsperoDefinitions(text, service.GetCatlogExportData(admin, Table("Exports", new[] { "ElementID", "ElementType" }), true)));
            Assert.Equal(new[] { "Prospero: A file with that name already exists. Are you sure you want to overwrite this file?" }, messages);
            Assert.Equal("not a definition file", File.ReadAllText(text));
        }
    }
}
