using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // Running, publishing and drilling into a report, on a fresh database that holds, in
    // entity 0, a calendar for 2026, book 1 (Budget), accounts 4000 (item 1) and 5000 (item 2)
    // under the summary 9000 (item 3), a line set (R10 4000, R20 5000, R30 = R10-R20, R40 9000), an
    // override of it for 5000 (the line set COSTS: R90 the prompt's account), a column set (C1 period 1, C2 period 2, C3 = C2-C1, the variance), the form BUDGET (1) and the
    // report PL (1) over both sets, two GL transactions of 4000 in period 1
    // and a line item of 5000 in period 2; the segment Account (0) has the tree TOT over 4000 and 5000.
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
insert into line_definitions(entity_id, name, label) values (0, 'COSTS', 'Costs only')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (2, -1, 1, 'R90', 'Costs', '')
GO
insert into p_rpt.report_override(entity_id, report_id, alt_lines, segment_id00) values (0, 1, 2, 2)
GO
insert into gl_transactions(entity_id, book_code_id, year, period, seg00_id, batch_nbr, line_nbr, description, amount) values (0, 1, 2026, 1, 1, 'B1', 1, 'Shop', 60)
GO
insert into p_pln.line_items(entity_id, input_def_id, name, label, book_code_id, year, period, seg00_id, seg01_id, seg02_id, seg03_id, seg04_id, seg05_id, seg06_id, seg07_id, seg08_id, seg09_id, seg10_id, amount) values (0, 1, 'ADS', 'Adverts', 1, 2026, 2, 2, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 20)
GO
insert into gl_transactions(entity_id, book_code_id, year, period, seg00_id, batch_nbr, line_nbr, description, amount) values (0, 1, 2026, 1, 1, 'B1', 2, 'Web', 40)
GO
insert into segments(entity_id, segment_id, code, label, active) values (0, 0, 'ACC', 'Account', 1)
GO
insert into raw_tree_summary(entity_id, scenario_id, segment_id, code, label, is_root) values (0, 0, 0, 'TOT', 'Total', 1)
GO
insert into raw_trees00(entity_id, scenario_id, parent_id, child_id) values (0, 0, -2, 1)
GO
insert into raw_trees00(entity_id, scenario_id, parent_id, child_id) values (0, 0, -2, 2)
GO
";

        private readonly DalsaNex.DalsaNex service;
        private readonly DataSet admin;

        public ReportDataTests()
        {
            service = MiddleTierTests.FreshService(Fixture + MiddleTierTests.Calendar2026());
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
        private DataSet Run(decimal runDate, bool fresh, int budgetDetails = 0)
        {
            return service.GetReportData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 0, runDate, false,
                0, 0, 0, 0, fresh, false, false, 0m, false, false, 0, budgetDetails);
        }

        private static decimal Cell(DataSet run, string line, string column)
        {
            return (decimal)run.Tables["ReportData"].Select("line_code='" + line + "' and col_code='" + column + "'").Single()["amount"];
        }

        private static decimal[] Row(DataSet run, string line)
        {
            return new[] { "C1", "C2", "C3" }.Select(c => Cell(run, line, c)).ToArray();
        }

        // A report over the form's lines and columns shows the figures entered, the margin
        // and summary lines and the variance column follow them, and a changed figure shows in the
        // next run, with the budget details under its accounts; the run is logged as an activity.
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
            run = Run(1m, false, 1);
            Assert.Equal(new[] { 30m, 70m, 40m }, Row(run, "R20"));
            Assert.Equal("R20/ADS", string.Join(",", run.Tables["ReportLineItemDetails"].Rows.Cast<DataRow>().Select(r => r["line_code"] + "/" + r["name"])));
            Assert.Empty(run.Tables["ReportHRDetails"].Rows);
            Assert.Equal(new[] { 130m, 220m, 90m }, Row(run, "R40"));

            service.LogReportActivity(admin, "1", false);
            Assert.Single(service.GetActivities(admin).Tables[0].Select("activity_string1='1' and activity_string2='Run'"));
        }

        private DataSet Drill(int summary, int option)
        {
            return service.GetDrillDownData(admin, 1, 0, "", 1, 1, 0, summary, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, option, 0, 1m, 0,
                false, Guid.Empty, false, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 0);
        }

        // A drill into the summary line's cell lists its accounts (segment 0, the one the look-ahead
        // finds under the summary and not under an account), the full drill the same accounts; a
        // drill into the margin line lists the accounts of the lines its formula names, signed.
        [Fact]
        public void DrillIntoSummaryAndFormula()
        {
            Enter(new object[] { 1, 1, 100 }, new object[] { 2, 1, 30 });
            Run(1m, true);
            Assert.Equal(0, service.GetDrillDownLookAhead(admin, -1, 11, "", 1, 1, 0, 3, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 1m, 0));
            Assert.Equal(-1, service.GetDrillDownLookAhead(admin, -1, 11, "", 1, 1, 0, 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 1m, 0));

            DataSet drill = Drill(3, 0);
            Assert.Equal(new[] { 100m, 30m }, new[] { "4000", "5000" }.Select(a => Cell(drill, a, "C1")));
            Assert.Equal(new[] { "Sales", "Costs" }, drill.Tables["ReportData"].Select("col_code='C1'").Select(r => r["line_label"]));
            Assert.Equal(3, drill.Tables["Columns"].Rows.Count);
            Assert.Equal(new[] { 100m, 30m }, new[] { "4000", "5000" }.Select(a => Cell(Drill(3, 1), a, "C1")));

            var formula = new DataTable("Formula");
            formula.Columns.Add("RowCode");
            formula.Columns.Add("OperatorSign");
            formula.Rows.Add("R10", 1);
            formula.Rows.Add("R20", -1);
            service.PrepareFormulaDrillDown(admin, formula);
            Assert.Null(service.GetFormulaDrillDownData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 1m));
            drill = Drill(-1, 0);
            Assert.Equal(new[] { 100m, -30m }, new[] { "4000", "5000" }.Select(a => Cell(drill, a, "C1")));
        }

        // The raw rows (period_data) and GL transactions under the summary, the transactions under a
        // cell of account 4000, and the full account detail of the run's own line set (each data
        // line followed by one line an account).
        [Fact]
        public void RawDataTransactionsAndFullDetail()
        {
            Enter(new object[] { 1, 1, 100 }, new object[] { 2, 1, 30 }, new object[] { 2, 2, 5 });
            Run(1m, true);
            var filter = new DataSet();
            Table(filter, "RawDataViewOptions", "FilterOn", "FilterValue").Rows.Add("seg0", 3);
            DataTable raw = service.RawDataView(admin, 11, filter, 2026, 1, 1, false).Tables["ReportData"];
            Assert.Equal(new object[] { "4000", "5000" }, raw.Rows.Cast<DataRow>().Select(r => r["seg00_code"]).OrderBy(c => c).ToArray());
            DataTable trans = service.RawDataView(admin, 11, filter, 2026, 1, 1, true).Tables["ReportData"];
            Assert.Equal(new object[] { "Shop", "Web" }, trans.Rows.Cast<DataRow>().Select(r => r["description"]).ToArray());

            DataTable detail = service.GetDetailDrillDownData(admin, 1, 1, 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 0, 0, 1m).Tables["ReportData"];
            Assert.Equal(new[] { 60m, 40m }, detail.Rows.Cast<DataRow>().Select(r => (decimal)r["amount"]));
            Assert.Equal("C1", detail.Rows[0]["col_code"]);

            DataSet full = service.GetFullAccountDetail(admin, 1, 1, -1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 0, 1m, false,
                0, 0, 0, 0, false, false, false, 0m);
            Assert.Equal(new[] { "R10/4000", "R20/5000", "R40/4000", "R40/5000" }, full.Tables["ReportData"].Select("col_code='C2'").Select(r => r["line_code"] + "/" + r["line_label"]));
            Assert.Equal(new[] { "Sales", "4000", "Costs", "5000", "Margin", "All accounts", "4000", "5000" }, full.Tables["Lines"].Rows.Cast<DataRow>().Select(r => r["label"]));
            Assert.Equal(new[] { 100m, 0m, -100m }, new[] { "C1", "C2", "C3" }.Select(c => (decimal)full.Tables["ReportData"].Select("line_code='R40' and line_label='4000' and col_code='" + c + "'").Single()["amount"]));
        }

        // A run published (PublishReport, then DirectPublish of a later run) goes into the library and
        // the published lists; the published run keeps its figures after they change, and carries
        // its annotations.
        [Fact]
        public void PublishAndAnnotate()
        {
            Enter(new object[] { 1, 1, 100 });
            Run(5m, true);
            int published = service.PublishReport(admin, 1, 5m, -1, false, "PL January");
            Assert.True(published > 0);
            DataRow listed = service.GetPublishedReportList(admin, 0).Tables["Reports"].Rows.Cast<DataRow>().Single();
            Assert.Equal("PL January", listed["label"]);
            Assert.Equal(published, service.GetLatestPublishedReportID(admin, 1));

            Enter(new object[] { 1, 1, 120 });
            var note = new DataSet();
            DataTable notes = Table(note, "report_annotations", new[] { "comment_id", "report_id", "rundate", "row_num", "comment", "comment_type", "comment_link_id" }
                .Concat(Enumerable.Range(0, 11).Select(n => "prompt_segment_id" + n.ToString("00"))).ToArray());
            notes.Rows.Add(new object[] { -1, published, 5m, 1, "Sales look low", 0, Guid.NewGuid() }.Concat(Enumerable.Range(0, 11).Select(n => (object)(-1))).ToArray());
            Assert.True(service.AnnotateReport(admin, note) > 0);
            DataSet opened = service.GetReportData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 0, 5m, true,
                0, 0, 0, 0, true, false, false, 5m, false, false, 0, 0);
            Assert.Equal(100m, Cell(opened, "R10", "C1"));
            Assert.Equal("Sales look low", opened.Tables["report_annotations"].Rows[0]["comment"]);

            service.DirectPublish(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 0, 6m, false,
                0, 0, 0, 0, true, false, false, -1, false, 6m, false, false, 0, 0);
            Assert.Equal(published + 1, service.GetLatestPublishedReportID(admin, 1));
            Assert.Equal(120m, Cell(service.GetReportData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 0, 6m, true,
                0, 0, 0, 0, true, false, false, 6m, false, false, 0, 0), "R10", "C1"));
        }

        // The tree and items published with a run stay as they were when an item is deleted after.
        [Fact]
        public void PublishedTreeAndItems()
        {
            Run(7m, true);
            int published = service.PublishReport(admin, 1, 7m, -1, false, "");
            var deleted = new DataSet();
            Table(deleted, "segment00", "status", "item_id", "code", "label", "alt_label", "inactive", "is_summary", "orig_label", "item_type").Rows.Add(3, 2, "5000", "Costs", "", 0, 0, "Costs", 0);
            Assert.Equal(1, service.UpdateSegments(admin, 0, deleted, -1, -1, false));
            Func<DataTable, string[]> codes = t => t.Rows.Cast<DataRow>().Select(r => r["code"].ToString()).ToArray();
            Assert.Equal(new[] { "TOT", "4000" }, codes(service.GetTree(admin, 0, 0, -1, false, -1).Tables["rollups"]));
            Assert.Equal(new[] { "TOT", "4000", "5000" }, codes(service.GetPublishedTree(admin, 0, 0, -1, published, false, -1).Tables["rollups"]));
            Assert.Equal(new[] { "4000", "5000", "9000", "TOT" }, codes(service.GetPublishedSegmentIDs(admin, 0, false, true, false, 0, "", true, false, published, -1).Tables["segment00"]));
        }

        // A run for the prompt item of an override uses the override's line set, its line taking the
        // prompt's account.
        [Fact]
        public void OverrideForThePromptItem()
        {
            Enter(new object[] { 2, 1, 30 });
            DataSet run = service.GetReportData(admin, 1, 1, 1, 0, 2, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 0, 1m, false,
                0, 0, 0, 0, true, false, false, 0m, false, false, 0, 0);
            Assert.Equal("R90", run.Tables["Lines"].Rows.Cast<DataRow>().Single()["code"]);
            Assert.Equal(2, run.Tables["Lines"].Rows[0]["segment_id00"]);
            Assert.Equal(new[] { 30m, 0m, -30m }, Row(run, "R90"));
        }

        // A run for a period outside the calendar comes back without figures (the error is logged);
        // PreCheckReportData: 0 outside the calendar, -1 when a line covers several accounts and
        // the upload has no transactions, else 1; publishing a run the session never made gives -1.
        [Fact]
        public void PeriodOutsideTheCalendar()
        {
            DataSet run = service.GetReportData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2027, 1, 1, 0, 0, 0, 0, 1m, false,
                0, 0, 0, 0, true, false, false, 0m, false, false, 0, 0);
            Assert.False(run.Tables.Contains("ReportData"));
            Assert.True(run.Tables.Contains("Lines"));

            Assert.Equal(0, service.PreCheckReportData(admin, 1, 2027, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 0));
            Assert.Equal(-1, service.PreCheckReportData(admin, 1, 2026, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 0));
            Assert.Equal(1, service.PreCheckReportData(admin, 1, 2026, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 1));
            Assert.Equal(-1, service.PublishReport(admin, 1, 9m, -1, false, ""));
        }
    }
}
