using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // Job 12: budget data entry through an input form, on a fresh database that holds, in entity 0,
    // a calendar for 2026, books 1 (Budget) and 2 (Forecast), accounts 4000 (item 1) and 5000
    // (item 2), a line set (R10 4000, R20 5000, R30 = R10-R20), a column set (C1 period 1, C2
    // period 2, C3 = C1+C2) and the form BUDGET (1) over them.
    [Collection("Database")]
    public class InputDataTests
    {
        private const string Fixture = @"
insert into book_codes(entity_id, label) values (0, 'Budget')
GO
insert into book_codes(entity_id, label) values (0, 'Forecast')
GO
insert into segment00(entity_id, code, label) values (0, '4000', 'Sales')
GO
insert into segment00(entity_id, code, label) values (0, '5000', 'Costs')
GO
insert into line_definitions(entity_id, name, label) values (0, 'LS', 'Lines')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (1, 1, 1, 'R10', 'Sales', '')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (1, 2, 2, 'R20', 'Costs', '')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (1, -1, 3, 'R30', 'Margin', 'R10-R20')
GO
insert into column_definitions(entity_id, name, label) values (0, 'CS', 'Columns')
GO
insert into columns(set_id, book_code, year, period, sequence, code, label, col_formula) values (1, -1, 0, '1', 1, 'C1', 'Jan', '')
GO
insert into columns(set_id, book_code, year, period, sequence, code, label, col_formula) values (1, -1, 0, '2', 2, 'C2', 'Feb', '')
GO
insert into columns(set_id, book_code, year, period, sequence, code, label, col_formula) values (1, -1, 0, '', 3, 'C3', 'Total', 'C1+C2')
GO
insert into p_pln.input_def(entity_id, name, label, lines, entry_columns, enable_audit_history) values (0, 'BUDGET', 'Budget entry', 1, 1, 1)
GO
";

        private readonly DalsaNex.DalsaNex service;
        private readonly DataSet admin;

        public InputDataTests()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string schema = Path.Combine(folder, "schema-inputdata.sql");
            File.WriteAllText(schema, File.ReadAllText(Path.Combine(folder, "schema.sql")) + "\nGO\n" + Fixture + string.Concat(Enumerable.Range(1, 12).Select(p =>
                "insert into gl_calendar(entity_id, fiscal_period, fiscal_year, description) values (0, " + p + ", 2026, 'P" + p + "')\nGO\n")));
            SqlServerDatabase.Create("Data Source=" + Path.Combine(folder, "prospero-test.db"), schema);
            service = new DalsaNex.DalsaNex();
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
        }

        // The form's cells for book, year 2026 and period 1, keyed "R10/C1".
        private DataTable Open(int book, bool fresh)
        {
            DataSet data = service.GetInputData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, book, 0, 0, 0, 1m, 0, 0, fresh);
            return data.Tables["InputData"];
        }

        private static decimal Cell(DataTable cells, string line, string column)
        {
            return (decimal)cells.Select("line_code='" + line + "' and col_code='" + column + "'").Single()["amount"];
        }

        private static DataTable Table(DataSet set, string name, params string[] columns)
        {
            var table = set.Tables.Add(name);
            foreach (string column in columns)
                table.Columns.Add(column);
            return table;
        }

        // An InputSave set with one figure a row: account item, book, year, period and amount.
        private static DataSet Figures(params object[][] rows)
        {
            var input = new DataSet();
            DataTable save = Table(input, "InputSave", new[] { "status", "BookCode", "BookID", "Year", "Period", "Amount", "CurrencyCode" }
                .Concat(Enumerable.Range(0, 11).SelectMany(n => new[] { "segment_code" + n.ToString("00"), "segment_id" + n.ToString("00") })).ToArray());
            foreach (object[] r in rows)
            {
                DataRow row = save.NewRow();
                row["status"] = 2;
                row["BookCode"] = "";
                row["BookID"] = r[1];
                row["Year"] = r[2];
                row["Period"] = r[3];
                row["Amount"] = r[4];
                row["CurrencyCode"] = "USD";
                for (int n = 0; n <= 10; n++)
                {
                    row["segment_code" + n.ToString("00")] = "";
                    row["segment_id" + n.ToString("00")] = n == 0 ? r[0] : -1;
                }
                save.Rows.Add(row);
            }
            foreach (string name in new[] { "none1", "none2", "none3", "none4", "none5", "none6" })
                input.Tables.Add(name);
            return input;
        }

        private static DataSet Options()
        {
            var options = new DataSet();
            Table(options, "InputSaveOptions", "batch_name", "integration_code", "reverse_signs").Rows.Add("entry", "", 0);
            return options;
        }

        // Job 12: figures entered on a form for two lines and two periods are saved and read back,
        // the margin line and the total column following them.
        [Fact]
        public void EnterSaveAndReadBack()
        {
            DataTable cells = Open(1, true);
            Assert.Equal(9, cells.Rows.Count);
            Assert.Equal(0m, Cell(cells, "R10", "C1"));

            Assert.Equal(0, service.InputSave(admin, Options(), Figures(new object[] { 1, 1, 2026, 1, 100 }, new object[] { 1, 1, 2026, 2, 50 },
                new object[] { 2, 1, 2026, 1, 30 }, new object[] { 2, 1, 2026, 2, 20 }), 1, true));

            cells = Open(1, false);
            Assert.Equal(new[] { 100m, 50m, 150m }, new[] { "C1", "C2", "C3" }.Select(c => Cell(cells, "R10", c)));
            Assert.Equal(new[] { 70m, 30m, 100m }, new[] { "C1", "C2", "C3" }.Select(c => Cell(cells, "R30", c)));
            Assert.Equal(1, cells.Select("line_code='R30' and col_code='C1'").Single()["read_only"]);
            Assert.Equal(0, cells.Select("line_code='R10' and col_code='C1'").Single()["read_only"]);
            Assert.Equal(0m, Cell(Open(2, false), "R10", "C1"));
        }
    }
}
