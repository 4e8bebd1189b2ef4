using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // Job 14: running, publishing and drilling into a report, on a fresh database that holds, in
    // entity 0, a calendar for 2026, book 1 (Budget), accounts 4000 (item 1) and 5000 (item 2)
    // under the summary 9000 (item 3), a line set (R10 4000, R20 5000, R30 = R10-R20, R40 9000), a
    // column set (C1 period 1, C2 period 2, C3 = C2-C1, the variance), the form BUDGET (1) over its
    // first three lines and the report PL (1) over both sets.
    [Collection("Database")]
    public class ReportDataTests
    {
        private const string Fixture = @"
insert into book_codes(entity_id, label) values (0, 'Budget')
GO
insert into segment00(entity_id, code, label) values (0, '4000', 'Sales')
GO
insert into segment00(entity_id, code, label) values (0, '5000', 'Costs')
GO
insert into segment00(entity_id, code, label, is_summary) values (0, '9000', 'All accounts', 1)
GO
insert into flat_trees(entity_id, scenario_id, segment_id, parent_id, child_id) values (0, 0, 0, 3, 1)
GO
insert into flat_trees(entity_id, scenario_id, segment_id, parent_id, child_id) values (0, 0, 0, 3, 2)
GO
insert into line_definitions(entity_id, name, label) values (0, 'LS', 'Lines')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (1, 1, 1, 'R10', 'Sales', '')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (1, 2, 2, 'R20', 'Costs', '')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (1, -1, 3, 'R30', 'Margin', 'R10-R20')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (1, 3, 4, 'R40', 'All accounts', '')
GO
insert into column_definitions(entity_id, name, label) values (0, 'CS', 'Columns')
GO
insert into columns(set_id, book_code, year, period, sequence, code, label, col_formula) values (1, -1, 0, '1', 1, 'C1', 'Jan', '')
GO
insert into columns(set_id, book_code, year, period, sequence, code, label, col_formula) values (1, -1, 0, '2', 2, 'C2', 'Feb', '')
GO
insert into columns(set_id, book_code, year, period, sequence, code, label, col_formula) values (1, -1, 0, '', 3, 'C3', 'Variance', 'C2-C1')
GO
insert into p_pln.input_def(entity_id, name, label, lines, entry_columns) values (0, 'BUDGET', 'Budget entry', 1, 1)
GO
insert into reports(entity_id, name, label, lines, columns, owner) values (0, 'PL', 'Profit and loss', 1, 1, 1)
GO
";

        private readonly DalsaNex.DalsaNex service;
        private readonly DataSet admin;

        public ReportDataTests()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string schema = Path.Combine(folder, "schema-reportdata.sql");
            File.WriteAllText(schema, File.ReadAllText(Path.Combine(folder, "schema.sql")) + "\nGO\n" + Fixture + string.Concat(Enumerable.Range(1, 12).Select(p =>
                "insert into gl_calendar(entity_id, fiscal_period, fiscal_year, description) values (0, " + p + ", 2026, 'P" + p + "')\nGO\n")));
            SqlServerDatabase.Create("Data Source=" + Path.Combine(folder, "prospero-test.db"), schema);
            service = new DalsaNex.DalsaNex();
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
        }

        private static DataTable Table(DataSet set, string name, params string[] columns)
        {
            var table = set.Tables.Add(name);
            foreach (string column in columns)
                table.Columns.Add(column);
            return table;
        }

        // Enters figures through the form BUDGET: account item, period and amount a row (book 1, 2026).
        private void Enter(params object[][] rows)
        {
            service.GetInputData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, true);
            var input = new DataSet();
            DataTable save = Table(input, "InputSave", new[] { "status", "BookCode", "BookID", "Year", "Period", "Amount", "CurrencyCode" }
                .Concat(Enumerable.Range(0, 11).SelectMany(n => new[] { "segment_code" + n.ToString("00"), "segment_id" + n.ToString("00") })).ToArray());
            foreach (object[] r in rows)
                save.Rows.Add(new object[] { 2, "", 1, 2026, r[1], r[2], "USD" }.Concat(Enumerable.Range(0, 11).SelectMany(n => new object[] { "", n == 0 ? r[0] : -1 })).ToArray());
            foreach (string name in new[] { "none1", "none2", "none3", "none4", "none5", "none6" })
                input.Tables.Add(name);
            var options = new DataSet();
            Table(options, "InputSaveOptions", "batch_name", "integration_code", "reverse_signs").Rows.Add("entry", "", 0);
            Assert.Equal(0, service.InputSave(admin, options, input, 1, false));
        }

        // A run of the report PL for 2026 period 1, book 1, at run date runDate.
        private DataSet Run(decimal runDate, bool fresh)
        {
            return service.GetReportData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 0, runDate, false,
                0, 0, 0, 0, fresh, false, false, 0m, false, false, 0, 0);
        }

        private static decimal Cell(DataSet run, string line, string column)
        {
            return (decimal)run.Tables["ReportData"].Select("line_code='" + line + "' and col_code='" + column + "'").Single()["amount"];
        }

        private static decimal[] Row(DataSet run, string line)
        {
            return new[] { "C1", "C2", "C3" }.Select(c => Cell(run, line, c)).ToArray();
        }

        // Job 14: a report over the form's lines and columns shows the figures entered, the margin
        // and summary lines and the variance column follow them, and a changed figure shows in the
        // next run.
        [Fact]
        public void RunOverEnteredFigures()
        {
            Enter(new object[] { 1, 1, 100 }, new object[] { 1, 2, 150 }, new object[] { 2, 1, 30 }, new object[] { 2, 2, 20 });
            DataSet run = Run(1m, true);
            Assert.Equal(new[] { 100m, 150m, 50m }, Row(run, "R10"));
            Assert.Equal(new[] { 70m, 130m, 60m }, Row(run, "R30"));
            Assert.Equal(new[] { 130m, 170m, 40m }, Row(run, "R40"));
            Assert.Equal(4, run.Tables["Lines"].Rows.Count);
            Assert.Equal(3, run.Tables["Columns"].Rows.Count);

            Enter(new object[] { 2, 2, 70 });
            run = Run(1m, false);
            Assert.Equal(new[] { 30m, 70m, 40m }, Row(run, "R20"));
            Assert.Equal(new[] { 130m, 220m, 90m }, Row(run, "R40"));
        }
    }
}
