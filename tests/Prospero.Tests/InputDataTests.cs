/*
 * Tests budget entry through the web service against a database rebuilt for each test from the
 * fixture script and the 2026 calendar. Each test posts figures, line items, HR, capital or custom
 * records as DataSets shaped like the service's save tables, then reads them back through the
 * matching Get methods or straight from the database. Figures builds the InputSave table with six
 * empty placeholder tables after it, and Details puts a detail table at the position where the
 * service looks for it. Results are checked against the service's return codes: 0 on success, and
 * -400, -500 and -99999 on the failures shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // Budget data entry through an input form, on a fresh database that holds, in entity 0,
    // a calendar for 2026, books 1 (Budget) and 2 (Forecast), accounts 4000 (item 1) and 5000
    // (item 2) under the summary 9000 (item 3), a line set (R10 4000, R20 5000, R30 = R10-R20), a
    // column set (C1 period 1, C2 period 2, C3 = C1+C2) and the form BUDGET (1) over them, and the
    // form TOTALS (2) of one line over 9000.
    [Collection("Database")]
    public class InputDataTests
    {
        /// <summary>
        /// Later rows point at earlier ones by id: lines use items 1 and 2, flat_trees uses parent
        /// 3, and lines and input_def use sets 1 and 2. These ids are the ones the earlier inserts
        /// receive in order, so moving an insert would change what these rows point at. R30, with
        /// segment -1 and a formula, and C3, with no period and a formula, give the computed cells.
        /// </summary>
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
insert into segment00(entity_id, code, label, is_summary) values (0, '9000', 'All accounts', 1)
GO
insert into flat_trees(entity_id, scenario_id, segment_id, parent_id, child_id) values (0, 0, 0, 3, 1)
GO
insert into flat_trees(entity_id, scenario_id, segment_id, parent_id, child_id) values (0, 0, 0, 3, 2)
GO
insert into line_definitions(entity_id, name, label) values (0, 'SUM', 'Summary')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (2, 3, 1, 'R40', 'All accounts', '')
GO
insert into p_pln.input_def(entity_id, name, label, lines, entry_columns) values (0, 'TOTALS', 'Totals', 2, 1)
GO
";

        /// <summary>
        /// Holds the one service instance shared by all the calls of a single test.
        /// </summary>
        private readonly DalsaNex.DalsaNex service;
        /// <summary>
        /// Holds the admin session, which is passed as the first argument of every service call.
        /// </summary>
        private readonly DataSet admin;

        /// <summary>
        /// xUnit builds a new instance for each Fact, so this runs before every test and every test
        /// starts from the fixture alone.
        /// </summary>
        public InputDataTests()
        {
            // The calendar script is added after the fixture script and goes in the same call.
            service = MiddleTierTests.FreshService(Fixture + MiddleTierTests.Calendar2026());
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
        }

        // The form's cells for book, year 2026 and period 1, keyed "R10/C1".
        private DataTable Open(int book, bool fresh)
        {
            // Only book and fresh vary here. Tests that need another table of the result, such as
            // annotations or line items, call GetInputData directly with the same arguments or
            // take the returned table's DataSet.
            DataSet data = service.GetInputData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, book, 0, 0, 0, 1m, 0, 0, fresh);
            return data.Tables["InputData"];
        }

        private static decimal Cell(DataTable cells, string line, string column)
        {
            // The filter is built by joining strings, and Single throws if no cell or several
            // cells match. A missing cell therefore fails the test instead of reading as 0. The
            // cast needs the amount column to hold decimals.
            return (decimal)cells.Select("line_code='" + line + "' and col_code='" + column + "'").Single()["amount"];
        }

        private static DataTable Table(DataSet set, string name, params string[] columns)
        {
            // Columns are added with no type, so they are string columns and every value is stored
            // as text, for example 100 becomes "100". Parsing is left to the service, which is
            // what BadNumberAmongGoodRows relies on. Adding a second table with the same name
            // throws.
            var table = set.Tables.Add(name);
            foreach (string column in columns)
                table.Columns.Add(column);
            return table;
        }

        // An InputSave set with one figure a row: account item, book, year, period and amount.
        private static DataSet Figures(params object[][] rows)
        {
            var input = new DataSet();
            // There are seven fixed columns plus segment_code and segment_id pairs 00 to 10, which
            // makes 29 columns in all.
            DataTable save = Table(input, "InputSave", new[] { "status", "BookCode", "BookID", "Year", "Period", "Amount", "CurrencyCode" }
                .Concat(Enumerable.Range(0, 11).SelectMany(n => new[] { "segment_code" + n.ToString("00"), "segment_id" + n.ToString("00") })).ToArray());
            foreach (object[] r in rows)
            {
                DataRow row = save.NewRow();
                // Every figure row gets status 2 and an empty BookCode. The book is carried by
                // BookID alone.
                row["status"] = 2;
                row["BookCode"] = "";
                row["BookID"] = r[1];
                row["Year"] = r[2];
                row["Period"] = r[3];
                row["Amount"] = r[4];
                row["CurrencyCode"] = "USD";
                // Only segment 0 carries the account item and the other ten ids are -1. For
                // example, the row {1, 1, 2026, 1, 100} is item 1 (4000), book 1, year 2026,
                // period 1, amount 100.
                for (int n = 0; n <= 10; n++)
                {
                    row["segment_code" + n.ToString("00")] = "";
                    row["segment_id" + n.ToString("00")] = n == 0 ? r[0] : -1;
                }
                save.Rows.Add(row);
            }
            // The placeholders take positions 1 to 6 after InputSave, so the set always has
            // positions 2, 3, 4 and 6, which Details replaces.
            foreach (string name in new[] { "none1", "none2", "none3", "none4", "none5", "none6" })
                input.Tables.Add(name);
            return input;
        }

        private static DataSet Options()
        {
            var options = new DataSet();
            // There is one options row: batch "entry", an empty integration code and reverse_signs
            // 0.
            Table(options, "InputSaveOptions", "batch_name", "integration_code", "reverse_signs").Rows.Add("entry", "", 0);
            return options;
        }

        // Figures entered on a form for two lines and two periods are saved and read back,
        // the margin line and the total column following them.
        [Fact]
        public void EnterSaveAndReadBack()
        {
            // Three lines times three columns gives nine cells.
            DataTable cells = Open(1, true);
            Assert.Equal(9, cells.Rows.Count);
            Assert.Equal(0m, Cell(cells, "R10", "C1"));

            // Book 1 gets Sales 100 and 50 and Costs 30 and 20 for periods 1 and 2.
            Assert.Equal(0, service.InputSave(admin, Options(), Figures(new object[] { 1, 1, 2026, 1, 100 }, new object[] { 1, 1, 2026, 2, 50 },
                new object[] { 2, 1, 2026, 1, 30 }, new object[] { 2, 1, 2026, 2, 20 }), 1, true));

            cells = Open(1, false);
            Assert.Equal(new[] { 100m, 50m, 150m }, new[] { "C1", "C2", "C3" }.Select(c => Cell(cells, "R10", c)));
            // R30 = R10 - R20 per column: 100-30=70, 50-20=30, and C3 = 70+30=100.
            Assert.Equal(new[] { 70m, 30m, 100m }, new[] { "C1", "C2", "C3" }.Select(c => Cell(cells, "R30", c)));
            Assert.Equal(1, cells.Select("line_code='R30' and col_code='C1'").Single()["read_only"]);
            Assert.Equal(0, cells.Select("line_code='R10' and col_code='C1'").Single()["read_only"]);
            // Book 2 is still empty, so the save reached only the book in its rows.
            Assert.Equal(0m, Cell(Open(2, false), "R10", "C1"));
        }
        // A save set whose table at position index (2 line items, 3 HR, 4 capital, 6 custom) is the
        // named detail table, with one row of the given values (other columns: guid, date or 0).
        private static DataSet Details(int index, string name, string[] columns, params object[][] rows)
        {
            // The placeholder at index is removed and the new table is added at the end. Tables
            // from index onward then move to the back until the new one reaches index. For index 2
            // this gives [S,n1,n3,n4,n5,n6,T], then n3, n4, n5 and n6 move back in turn, ending
            // with [S,n1,T,n3,n4,n5,n6]. For index 6 the loop never runs.
            DataSet input = Figures();
            input.Tables.RemoveAt(index);
            var table = new DataTable(name);
            input.Tables.Add(table);
            while (input.Tables.IndexOf(table) > index)
            {
                DataTable next = input.Tables[index];
                input.Tables.Remove(next);
                input.Tables.Add(next);
            }
            foreach (string column in columns)
                table.Columns.Add(column);
            foreach (object[] values in rows)
                table.Rows.Add(values);
            return input;
        }

        /// <summary>
        /// Holds the names segment_id00 to segment_id10 in order, to match the values from
        /// Accounts.
        /// </summary>
        private static readonly string[] Segments = Enumerable.Range(0, 11).Select(n => "segment_id" + n.ToString("00")).ToArray();

        private static object[] Accounts(int item)
        {
            // Returns the item for segment 0 followed by ten -1 values, eleven values in the
            // Segments order.
            return new object[] { item }.Concat(Enumerable.Repeat((object)(-1), 10)).ToArray();
        }

        // Annotations and the audit history: a note on a cell read back with its author; each save
        // of a changed figure noted with who made it; the history cleared; the note removed.
        [Fact]
        public void AnnotationsAndAuditHistory()
        {
            Open(1, true);
            // These two saves of R10/C1 give the history 0 to 100 and then 100 to 120.
            Assert.Equal(0, service.InputSave(admin, Options(), Figures(new object[] { 1, 1, 2026, 1, 100 }), 1, true));
            Assert.Equal(0, service.InputSave(admin, Options(), Figures(new object[] { 1, 1, 2026, 1, 120 }), 1, true));

            var note = new DataSet();
            // The note table holds seven fixed columns plus prompt_segment_id00 to
            // prompt_segment_id10.
            DataTable notes = Table(note, "input_annotations", new[] { "comment_id", "input_id", "row_num", "column_num", "comment", "comment_type", "comment_link_id" }.Concat(Enumerable.Range(0, 11).Select(n => "prompt_segment_id" + n.ToString("00"))).ToArray());
            // comment_id is -1 here. The id AnnotateInput returns is written back into this row
            // before the removal.
            notes.Rows.Add(new object[] { -1, 1, 1, 1, "Price rise in January", 0, Guid.NewGuid() }.Concat(Enumerable.Repeat((object)(-1), 11)).ToArray());
            int id = service.AnnotateInput(admin, note);
            Assert.True(id > 0);
            // These are the same arguments as Open(1, false), read for the annotations table
            // instead.
            DataRow read = service.GetInputData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, false).Tables["input_annotations"].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "Price rise in January", "admin" }, new[] { read["comment"], read["comment_by"] });

            DataTable history = service.GetAuditHistory(admin, 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 0, 1m).Tables["InputHistory"];
            // The service returns the newest change first, so reversing the rows puts them in the
            // order of the saves.
            Assert.Equal(new[] { "0-100", "100-120" }, history.Rows.Cast<DataRow>().Reverse().Select(r => (decimal)r["old_amount"] + "-" + (decimal)r["new_amount"]));
            Assert.All(history.Rows.Cast<DataRow>(), r => Assert.Equal("admin", r["username"]));
            // With 2 in place of the first -1 the same query finds no rows.
            Assert.Equal(0, service.GetAuditHistory(admin, 1, 2, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 0, 1m).Tables["InputHistory"].Rows.Count);

            // The return value is the two history rows of the two saves.
            Assert.Equal(2, service.ClearAuditHistory(admin, 1, true, 0m));
            Assert.Equal(0, service.GetAuditHistory(admin, 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 0, 1m).Tables["InputHistory"].Rows.Count);

            // The stored id is written back so that RemoveInputAnnotation targets the note that
            // was saved.
            notes.Rows[0]["comment_id"] = id;
            Assert.Equal(id, service.RemoveInputAnnotation(admin, note));
            // .DataSet reaches the whole result set from the InputData table that Open returns.
            Assert.Equal(0, Open(1, false).DataSet.Tables["input_annotations"].Rows.Count);
        }

        // CopyPlan copies the form's figures to another book; line items make up their figure (also
        // when recalculated after the figure was typed over), LookupInputData finds the line of an
        // account, and Zap removes the items with the figure they made.
        [Fact]
        public void CopyPlanLineItemsAndZap()
        {
            Open(1, true);
            // This stores item 1 at period 1 = 100 and item 2 at period 2 = 20 in book 1.
            Assert.Equal(0, service.InputSave(admin, Options(), Figures(new object[] { 1, 1, 2026, 1, 100 }, new object[] { 2, 1, 2026, 2, 20 }), 1, false));
            // The figures go to book 2, as the read of Open(2) after it shows.
            service.CopyPlan(admin, 1, 1, 2026, 2, 1, 2026, true, false, false, false, false);
            DataTable copy = Open(2, false);
            // R30/C3 = (100+0) - (0+20) = 80.
            Assert.Equal(new[] { 100m, 20m, 80m }, new[] { "R10/C1", "R20/C2", "R30/C3" }.Select(k => Cell(copy, k.Split('/')[0], k.Split('/')[1])));

            string[] items = new[] { "status", "name", "label", "line_item_id", "BookCode", "BookID", "Year", "Period", "Amount", "CurrencyCode" }
                .Concat(Enumerable.Range(0, 11).Select(n => "segment_code" + n.ToString("00"))).Concat(Segments).ToArray();
            // Each item has status 1, a new GUID, book 1, 2026, period 1 and account item 2
            // (5000), so it lands on R20/C1.
            Func<string, decimal, object[]> item = (name, amount) => new object[] { 1, name, name + " costs", Guid.NewGuid(), "", 1, 2026, 1, amount, "USD" }
                .Concat(Enumerable.Repeat((object)"", 11)).Concat(Accounts(2)).ToArray();
            // The line item table replaces placeholder 2. Rent 60 plus Power 15 make the figure.
            Assert.Equal(0, service.InputSave(admin, Options(), Details(2, "InputSaveLineItems", items, item("Rent", 60), item("Power", 15)), 1, false));
            DataSet data = service.GetInputData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, true);
            Assert.Equal(2, data.Tables["InputLineItemsData"].Rows.Count);
            // R20/C1 = 60+15 = 75, and C3 = 75 plus the 20 saved earlier for period 2 = 95.
            Assert.Equal(new[] { 75m, 95m }, new[] { "C1", "C3" }.Select(c => Cell(data.Tables["InputData"], "R20", c)));
            // The R20/C1 figure is typed over with 10 while the items stay in place.
            Assert.Equal(0, service.InputSave(admin, Options(), Figures(new object[] { 2, 1, 2026, 1, 10 }), 1, false));
            var recalc = new DataSet();
            Table(recalc, "RecalcLineItems", "seg0", "seg1").Rows.Add(2, -1);
            // After recalculating item 2, R20/C1 is back at 75, the sum of the items, instead of
            // the typed 10.
            service.RecalculateLineItems(admin, recalc, 1, 2026, 2);
            Assert.Equal(75m, Cell(Open(1, false), "R20", "C1"));
            // Looking up item list ";2;" returns cells of R20 only, the line over item 2.
            DataTable looked = service.LookupInputData(admin, 1, 1, 1, 0, 2026, 1, 1, 0, 0, 1m, ";2;", 0, 11).Tables["InputData"];
            Assert.Equal(new[] { "R20" }, looked.Rows.Cast<DataRow>().Select(r => r["line_code"]).Distinct());

            // Zap reports the two items it removed, and the 75 they made goes with them.
            Assert.Equal(2, service.Zap(admin, 1, true, 1, true).Tables["Zap"].Rows.Count);
            data = service.GetInputData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, true);
            Assert.Equal(0, data.Tables["InputLineItemsData"].Rows.Count);
            Assert.Equal(0m, Cell(data.Tables["InputData"], "R20", "C1"));
        }

        // Line items saved with a row whose id is not a GUID are not stored, and are not posted
        // with the next save either.
        [Fact]
        public void FailedLineItemSaveLeavesNothingBehind()
        {
            Open(1, true);
            string[] items = new[] { "status", "name", "label", "line_item_id", "BookCode", "BookID", "Year", "Period", "Amount", "CurrencyCode" }
                .Concat(Enumerable.Range(0, 11).Select(n => "segment_code" + n.ToString("00"))).Concat(Segments).ToArray();
            Func<string, object, object[]> item = (name, id) => new object[] { 1, name, name + " costs", id, "", 1, 2026, 1, 15, "USD" }
                .Concat(Enumerable.Repeat((object)"", 11)).Concat(Accounts(2)).ToArray();
            // The result of this save is not checked. Only what is left behind matters.
            service.InputSave(admin, Options(), Details(2, "InputSaveLineItems", items, item("Rent", Guid.NewGuid()), item("Power", "not a guid")), 1, false);
            Assert.Equal(0, service.InputSave(admin, Options(), Details(2, "InputSaveLineItems", items, item("Fees", Guid.NewGuid())), 1, false));
            DataSet data = service.GetInputData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, true);
            Assert.Equal(new object[] { "Fees" }, data.Tables["InputLineItemsData"].Rows.Cast<DataRow>().Select(r => r["name"]));
            // 15 is Fees alone, so Rent, valid in the failed save, was not posted now.
            Assert.Equal(15m, Cell(data.Tables["InputData"], "R20", "C1"));
        }

        // HR, capital and custom entry: one record each saved and read back (the employee changed
        // on the HR management screen); pay grade and capital type usage counted.
        [Fact]
        public void HRCapitalAndCustomEntry()
        {
            // Both GUIDs are kept for the usage checks further down.
            Guid grade = Guid.NewGuid(), type = Guid.NewGuid();
            string[] hr = { "status", "hr_id", "emp_id", "name", "start_date", "termination_date", "hr_unique_id", "hr_main_inp_id", "default_hr_uid", "paygrade_uid", "paygrade_master_uid", "comment", "bonus_periods", "info2" };
            // These columns get 0 and the user fields get "" in the row below.
            string[] zero = { "pay_grade_id", "start_per", "end_per", "allocation", "pay_rate", "increase1", "increase_period1", "increase2", "increase_period2", "bonus", "bonus_accrued", "bonus_even_spread",
                "use_default_salary", "use_default_increase", "use_default_bonus", "revenue_portion", "commission_rate", "use_default_commission", "overtime_percent", "use_default_overtime", "position_hc",
                "bonus_amount1", "bonus_amount2", "bonus_amount3", "bonus_amount4", "bonus_periods1", "bonus_periods2", "bonus_periods3", "bonus_periods4", "use_default_bonus1", "use_default_bonus2",
                "use_default_bonus3", "use_default_bonus4", "profit_share_rate1", "profit_share_limit1", "profit_share_rate2", "profit_share_limit2", "profit_share_rate3", "profit_share_limit3",
                "use_default_profit_share", "profit_share_delay", "years_of_service", "inactive" };
            string[] fields = Enumerable.Range(0, 20).Select(n => "user_field" + n.ToString("00")).ToArray();
            // The HR table replaces placeholder 3. Its values follow hr, then zero, then fields,
            // then Accounts(2), in column order.
            DataSet save = Details(3, "InputSaveHRData", hr.Concat(zero).Concat(fields).Concat(Segments).ToArray(),
                new object[] { 1, -1, "E100", "Ann Lee", "2024-02-01 00:00:00", "2099-12-31 00:00:00", Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), grade, Guid.NewGuid(), "", "", "" }
                    .Concat(zero.Select(z => (object)0)).Concat(fields.Select(f => (object)"")).Concat(Accounts(2)).ToArray());
            // pay_rate is set after the row is built and is read back as the decimal 52000.
            save.Tables[3].Rows[0]["pay_rate"] = 52000;
            service.SaveHRManagement(admin, save, false, false, 1);
            DataSet read = service.GetHRData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, false, false);
            DataRow position = read.Tables["hr_master"].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "Ann Lee", "E100", 52000m }, new[] { position["name"], position["emp_id"], position["pay_rate"] });
            // One position uses the grade.
            Assert.Equal(1, service.CheckPayGradeUsage(admin, 1, grade));
            DataSet master = new DataSet();
            // The employee row shares default_hr_uid with the position just saved and changes the
            // name and years of service. The true flag in the save below sends it to the employee
            // list.
            Table(master, "InputSaveHRData", "status", "emp_id", "name", "start_date", "default_hr_uid", "years_of_service", "inactive")
                .Rows.Add(2, "E100", "Ann Lee-Smith", "2024-02-01", save.Tables[3].Rows[0]["default_hr_uid"], 2, 0);
            service.SaveHRManagement(admin, master, false, true, 1);
            DataRow employee = service.GetHRData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, false, true).Tables["hr_input"].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "Ann Lee-Smith", 2 }, new[] { employee["name"], employee["years_of_service"] });
            // The same position row is saved again with status 3. Afterwards the employee list is
            // empty.
            save.Tables[3].Rows[0]["status"] = 3;
            service.SaveHRManagement(admin, save, false, false, 1);
            Assert.Empty(service.GetHRData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, false, true).Tables["hr_input"].Rows);

            string[] capital = { "status", "capital_id", "capital_type_uid", "name", "label", "purchase_num", "purchase_price", "use_default", "purchase_date", "depreciation_start" };
            // A capital table with no rows returns -500, as an empty figure save does.
            Assert.Equal(-500, service.InputSave(admin, Options(), Details(4, "InputSaveCapitalData", capital.Concat(Segments).ToArray()), 1, false));
            save = Details(4, "InputSaveCapitalData", capital.Concat(Segments).ToArray(),
                new object[] { 1, Guid.NewGuid(), type, "VAN1", "Delivery van", 1, 38000, 0, "2026-03-01 00:00:00", "2026-04-01 00:00:00" }.Concat(Accounts(2)).ToArray());
            Assert.Equal(0, service.InputSave(admin, Options(), save, 1, false));
            DataRow asset = service.GetCapitalData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, false).Tables["capital_input"].Rows.Cast<DataRow>().Single();
            // The purchase date, sent as text, is read back as a DateTime.
            Assert.Equal(new object[] { "Delivery van", 38000m, new DateTime(2026, 3, 1) }, new[] { asset["label"], asset["purchase_price"], asset["purchase_date"] });
            // A type GUID that no record uses counts 0.
            Assert.Equal(1, service.CheckCapitalTypeUsage(admin, 1, type));
            Assert.Equal(0, service.CheckCapitalTypeUsage(admin, 1, Guid.NewGuid()));

            string[] custom = { "status", "custom_id", "custom_type_uid", "field_uid", "name", "label", "information1", "information2", "start_per", "end_per", "field_amount", "count", "year" };
            // The custom table replaces placeholder 6, which is the last position, so Details
            // moves no tables.
            save = Details(6, "InputSaveCustomData", custom.Concat(Segments).ToArray(),
                new object[] { 1, Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), "TRV", "Travel", "Sales trips", "", 1, 6, 450, 4, 2026 }.Concat(Accounts(2)).ToArray());
            service.SaveCustomManagement(admin, save, false, false, 1);
            DataRow entry = service.GetCustomEntryData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, false, false).Tables["custom_input"].Rows.Cast<DataRow>().Single();
            // count 4 and field_amount 450 come back as units and rates.
            Assert.Equal(new object[] { "Travel", 4m, 450m }, new[] { entry["label"], entry["units"], entry["rates"] });

            // Zap with 3 and false removes one record, the capital one, as the read after it
            // shows.
            Assert.Equal(1, service.Zap(admin, 1, true, 3, false).Tables["Zap"].Rows.Count);
            Assert.Equal(0, service.GetCapitalData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, false).Tables["capital_input"].Rows.Count);
        }

        // A custom segment and its unit rate, saved with the form's header, are stored.
        [Fact]
        public void CustomRatesSavedWithTheHeader()
        {
            // Form 1's definition set is read and the two tables are added to it before it is
            // posted back.
            DataSet definition = service.GetInputDefinitions(admin, 0, 1, true, 0);
            Guid segment = Guid.NewGuid();
            Table(definition, "custom_seg", "status", "input_def_id", "segment_id", "custom_segment_uid", "code", "label", "line_id", "comment").Rows.Add(1, 1, 0, segment, "EXP", "Expenses", -1, "");
            // The rate row carries the same custom_segment_uid as the segment row, and Accounts(2)
            // stores segment_id00 as item 2.
            Table(definition, "custom_rates", new[] { "status", "input_def_id", "custom_segment_uid", "custom_rate_uid", "code", "label", "locked", "col_seq", "amount", "comment" }.Concat(Segments).ToArray())
                .Rows.Add(new object[] { 1, 1, segment, Guid.NewGuid(), "MILE", "Mileage", 0, 1, 0.5m, "" }.Concat(Accounts(2)).ToArray());
            Assert.Equal(1, service.UpdateInputDefinitionHeader(admin, definition));
            // The rate is read straight from the database. Convert allows for the type the
            // provider returns.
            DataRow rate = IntegrationTests.Sql(MiddleTierTests.DatabaseFile, "select code, amount, segment_id00 from p_pln.custom_unit_rates").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "MILE", 0.5m, 2 }, new object[] { rate["code"], Convert.ToDecimal(rate["amount"]), Convert.ToInt32(rate["segment_id00"]) });
        }

        // What the code checks: a figure for a period outside the calendar fails the post and
        // nothing is stored; PreCheckInputData finds the form's accounts only in the calendar.
        [Fact]
        public void PeriodOutsideTheCalendar()
        {
            Open(1, true);
            // One row has year 2027 and returns -400. The valid 2026 row is not stored either.
            Assert.Equal(-400, service.InputSave(admin, Options(), Figures(new object[] { 1, 1, 2026, 1, 100 }, new object[] { 1, 1, 2027, 1, 5 }), 1, false));
            Assert.Equal(0m, Cell(Open(1, false), "R10", "C1"));
            // A save with no figure rows returns -500.
            Assert.Equal(-500, service.InputSave(admin, Options(), Figures(), 1, false));

            Assert.Equal(1, service.PreCheckInputData(admin, 1, 1, 2026, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1));
            Assert.Equal(0, service.PreCheckInputData(admin, 1, 1, 2027, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1));
        }

        // A line over a summary item shows the sum of its detail accounts, read-only; such a form
        // fails PreCheckInputData (-1: a line covers several accounts).
        [Fact]
        public void SummaryLine()
        {
            Open(1, true);
            Assert.Equal(0, service.InputSave(admin, Options(), Figures(new object[] { 1, 1, 2026, 1, 100 }, new object[] { 2, 1, 2026, 1, 30 }), 1, false));
            // This uses form 2 (TOTALS) on line set 2. R40 over 9000 is 100+30 = 130, through the
            // flat_trees children 1 and 2.
            DataRow total = service.GetInputData(admin, 2, 1, 2, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, true).Tables["InputData"].Select("col_code='C1'").Single();
            Assert.Equal(new object[] { "R40", 130m, 1 }, new[] { total["line_code"], total["amount"], total["read_only"] });
            Assert.Equal(-1, service.PreCheckInputData(admin, 1, 2, 2026, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1));
        }

        // A row with a number that does not parse among good ones: the figures' save reports an
        // error and stages nothing for the next save; an employee's detail lines keep their old
        // rows; a custom entry save raises the error after storing the good rows.
        [Fact]
        public void BadNumberAmongGoodRows()
        {
            Open(1, true);
            // "12x" cannot be parsed as an amount. The valid 100 in the same set is not stored.
            Assert.Equal(-99999, service.InputSave(admin, Options(), Figures(new object[] { 1, 1, 2026, 1, 100 }, new object[] { 1, 1, 2026, 2, "12x" }), 1, false));
            Assert.Equal(0, service.InputSave(admin, Options(), Figures(new object[] { 2, 1, 2026, 1, 30 }), 1, false));
            // Only the 30 from the later save is there, so nothing from the bad save was staged
            // for it.
            Assert.Equal(new[] { 0m, 30m }, new[] { "R10", "R20" }.Select(l => Cell(Open(1, false), l, "C1")));

            Guid employee = Guid.NewGuid();
            Func<object, object[]> detail = amount => new object[] { employee, 1, 2026, 1, 1, "Salary", "", amount }.Concat(Accounts(2)).ToArray();
            string[] details = new[] { "hr_unique_id", "BookID", "year", "period", "detail_type", "detail_name", "detail_desc", "amount" }.Concat(Segments).ToArray();
            Func<object[][], DataSet> save = rows =>
            {
                // Each save has one figure, and the detail table is added after the placeholders
                // at position 7.
                DataSet input = Figures(new object[] { 1, 1, 2026, 1, 5 });
                DataTable table = Table(input, "InputSaveHRDetailItems", details);
                foreach (object[] row in rows)
                    table.Rows.Add(row);
                return input;
            };
            service.InputSave(admin, Options(), save(new[] { detail(1000), detail(200) }), 1, false);
            // The second save has 1100 and "2x0". Afterwards the table still holds 200 and 1000,
            // and 1100 is not there.
            service.InputSave(admin, Options(), save(new[] { detail(1100), detail("2x0") }), 1, false);
            Assert.Equal(new[] { 200m, 1000m }, IntegrationTests.Sql(MiddleTierTests.DatabaseFile, "select amount from p_pln.hr_detail_item order by amount").Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])));

            string[] custom = { "status", "custom_id", "custom_type_uid", "field_uid", "name", "label", "information1", "information2", "start_per", "end_per", "field_amount", "count", "year" };
            Func<string, object, object[]> entry = (name, year) => new object[] { 1, Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), name, name, "", "", 1, 6, 450, 4, year }.Concat(Accounts(2)).ToArray();
            // TRV's year "20x6" raises FormatException, while HOT, after it, is still stored.
            Assert.Throws<FormatException>(() => service.SaveCustomManagement(admin, Details(6, "InputSaveCustomData", custom.Concat(Segments).ToArray(), entry("TRV", "20x6"), entry("HOT", 2026)), false, false, 1));
            Assert.Equal(new object[] { "HOT" }, IntegrationTests.Sql(MiddleTierTests.DatabaseFile, "select name from p_pln.custom_input").Rows.Cast<DataRow>().Select(r => r[0]));
        }
    }
}
