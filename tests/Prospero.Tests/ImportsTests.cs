/*
 * Drives the import web methods against a seeded fixture and checks the results through the form,
 * report, HR, capital and custom reads. The constructor builds the service from the Fixture
 * batches plus the 2026 calendar and logs on as admin. Options builds the integration options, and
 * Import and Ledger build the file sets the import calls read. The tests check each call's return
 * code: 0 when the file is taken, negative codes for rejected sets. They then read the figures
 * back, with Form and Cell locating a single amount by line and column code. The specification
 * tests use the same session but no file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // File imports, on a fresh database that holds, in entity 0, a calendar for 2026, the
    // book Budget, accounts 4000, 5000 and 6000, a line set over them, a column set (C1 period 1,
    // C2 period 2), the report PL (1) and the form BUDGET (1) over them with the pay grade G1, the
    // capital type VAN and the custom type TRV with its value MILES.
    [Collection("Database")]
    public class ImportsTests
    {
        /// <summary>
        /// Batches are separated by GO. The later tests rely on the ids these inserts get in a
        /// fresh database: accounts 4000, 5000 and 6000 become segment ids 1, 2 and 3; the line
        /// set, column set, form and report are each id 1; lines R10, R20 and R30 map to those
        /// accounts.
        /// </summary>
        private const string Fixture = @"
insert into book_codes(entity_id, label) values (0, 'Budget')
GO
insert into segment00(entity_id, code, label) values (0, '4000', 'Sales')
GO
insert into segment00(entity_id, code, label) values (0, '5000', 'Costs')
GO
insert into segment00(entity_id, code, label) values (0, '6000', 'Travel')
GO
insert into line_definitions(entity_id, name, label) values (0, 'LS', 'Lines')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (1, 1, 1, 'R10', 'Sales', '')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (1, 2, 2, 'R20', 'Costs', '')
GO
insert into lines(set_id, segment_id00, sequence, code, label, line_formula) values (1, 3, 3, 'R30', 'Travel', '')
GO
insert into column_definitions(entity_id, name, label) values (0, 'CS', 'Columns')
GO
insert into columns(set_id, book_code, year, period, sequence, code, label, col_formula) values (1, -1, 0, '1', 1, 'C1', 'Jan', '')
GO
insert into columns(set_id, book_code, year, period, sequence, code, label, col_formula) values (1, -1, 0, '2', 2, 'C2', 'Feb', '')
GO
insert into p_pln.input_def(entity_id, name, label, lines, entry_columns) values (0, 'BUDGET', 'Budget entry', 1, 1)
GO
insert into reports(entity_id, name, label, lines, columns, owner) values (0, 'PL', 'Profit and loss', 1, 1, 1)
GO
insert into p_pln.paygrade_def(entity_id, input_def_id, code, label, paygrade_uid) values (0, 1, 'G1', 'Grade 1', '6f1d0c1e-0000-4000-8000-000000000001')
GO
insert into p_pln.capital_type_def(entity_id, input_def_id, capital_type_uid, name, label) values (0, 1, '6f1d0c1e-0000-4000-8000-000000000002', 'VAN', 'Vans')
GO
insert into p_pln.customtype_def(entity_id, input_def_id, cstm_type_uid, code, label) values (0, 1, '6f1d0c1e-0000-4000-8000-000000000003', 'TRV', 'Travel')
GO
insert into p_pln.customvalue_def(entity_id, input_def_id, cstm_value_uid, code, label) values (0, 1, '6f1d0c1e-0000-4000-8000-000000000004', 'MILES', 'Miles')
GO
";

        private readonly DalsaNex.DalsaNex service;
        private readonly DataSet admin;

        public ImportsTests()
        {
            // The fixture text and the shared 2026 calendar are joined into one script for the
            // fresh database.
            service = MiddleTierTests.FreshService(Fixture + MiddleTierTests.Calendar2026());
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
        }

        /// <summary>
        /// Adds an untyped, so string, column for each name and returns the table for rows to be
        /// added.
        /// </summary>
        private static DataTable Table(DataSet set, string name, params string[] columns)
        {
            var table = set.Tables.Add(name);
            foreach (string column in columns)
                table.Columns.Add(column);
            return table;
        }

        // The options of an import into form 1 (period_option -2: "Period N" columns).
        private static DataSet Options(string batch)
        {
            var options = new DataSet();
            DataTable table = Table(options, "IntegrationOptions", "batch_name", "integration_code", "clear_posted", "reverse_signs", "RemoveExisting", "input_def_id", "HasHireDate", "HasYearsOfService");
            // period_option is the only typed column, an int; the row's values fill the columns in
            // order: clear_posted 1, reverse_signs 0, RemoveExisting 0, input_def_id 1, both HR
            // flags 1 and period_option -2.
            table.Columns.Add("period_option", typeof(int));
            table.Rows.Add(batch, "", 1, 0, 0, 1, 1, 1, -2);
            return options;
        }

        /// <summary>
        /// Eleven names, segment_code00 to segment_code10.
        /// </summary>
        private static readonly string[] Codes = Enumerable.Range(0, 11).Select(n => "segment_code" + n.ToString("00")).ToArray();

        // A table of the import set with the given columns (segment_code00..10 after them) and rows
        // (the account code last).
        private static DataSet Import(string name, string[] columns, params object[][] rows)
        {
            var import = new DataSet();
            DataTable table = Table(import, name, columns.Concat(Codes).ToArray());
            foreach (object[] r in rows)
                table.Rows.Add(r.Concat(Enumerable.Repeat((object)"", 10)).ToArray());
            return import;
        }

        // The ledger file: skip flag, account, book, year and two periods.
        private static DataSet Ledger(params object[][] rows)
        {
            var import = new DataSet();
            DataTable table = import.Tables.Add("ImportFile");
            // skip is an int column; the other columns hold text, so a blank period and a year
            // such as "20x6" reach the service as given.
            table.Columns.Add("skip", typeof(int));
            foreach (string column in new[] { "gl_seg00", "gl_book_code", "Year", "currency_code", "Period 1", "Period 2" })
                table.Columns.Add(column);
            foreach (object[] r in rows)
                table.Rows.Add(r);
            return import;
        }

        private DataSet Form(bool fresh)
        {
            // Reads form 1 for 2026, passing fresh through as the last argument; the tests call it
            // with true after imports.
            return service.GetInputData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, fresh);
        }

        private static decimal Cell(DataSet form, string line, string column)
        {
            // Single throws unless exactly one InputData row matches the line and column codes.
            return (decimal)form.Tables["InputData"].Select("line_code='" + line + "' and col_code='" + column + "'").Single()["amount"];
        }

        // A specification stored, read back and looked up by name; storing it again with an item
        // that is not a number fails with 0 and keeps the stored one.
        [Fact]
        public void StoreReadAndLookUpSpecification()
        {
            Guid id = Guid.NewGuid();
            var spec = new DataSet();
            DataTable rows = Table(spec, "import_specifications", "specification_name", "specification_item", "specification_subitem", "numeric_value", "string_value", "item_type");
            rows.Rows.Add("LEDGER", 1, 0, 4, "gl_seg00", 1);
            rows.Rows.Add("LEDGER", 2, 0, 7, "Amount", 2);
            // The set is stored under the new id with type 3, and the call returns 1.
            Assert.Equal(1, service.StoreImportSpecification(admin, spec, id, 3));

            DataTable read = service.GetImportSpecification(admin, id).Tables["import_specifications"];
            // Read order is not relied on; rows are sorted by item before their string values are
            // compared.
            Assert.Equal(new[] { "gl_seg00", "Amount" }, read.Rows.Cast<DataRow>().OrderBy(r => r["specification_item"]).Select(r => r["string_value"]));
            DataRow found = service.LookupImportSpecification(admin, 3, "LEDGER").Tables["import_spec_header"].Rows.Cast<DataRow>().Single();
            Assert.Equal(id, found["specification_set_id"]);
            Assert.Equal(1, service.GetImportSpecificationList(admin, 3).Tables["import_spec_header"].Rows.Count);
            // Type 4 has no specifications, so listing it is empty while type 3 has the one
            // stored.
            Assert.Equal(0, service.GetImportSpecificationList(admin, 4).Tables["import_spec_header"].Rows.Count);

            // The same set is stored again under the same id with item 1 made non-numeric; it
            // returns 0 and both stored rows remain.
            rows.Rows[0]["numeric_value"] = "x";
            Assert.Equal(0, service.StoreImportSpecification(admin, spec, id, 3));
            Assert.Equal(2, service.GetImportSpecification(admin, id).Tables["import_specifications"].Rows.Count);
        }

        // A ledger file of three accounts and two periods posts its figures, which the form
        // and a report show; its batch is listed and read back, and deleted again. A row flagged 1
        // is skipped.
        [Fact]
        public void ImportLedgerFigures()
        {
            // The fourth row has skip 1 and amounts 999, which appear nowhere in the checks below.
            Assert.Equal(0, service.ImportData(admin, Options("JAN-FEB"), Ledger(new object[] { 0, "4000", "Budget", 2026, "USD", "100", "110" },
                new object[] { 0, "5000", "Budget", 2026, "USD", "40", "45" }, new object[] { 0, "6000", "Budget", 2026, "USD", "7", "" },
                new object[] { 1, "4000", "Budget", 2026, "USD", "999", "999" })));

            DataSet form = Form(true);
            // Values run R10 C1, R10 C2, R20 C1 and so on; the blank Period 2 of 6000 reads as 0.
            Assert.Equal(new[] { 100m, 110m, 40m, 45m, 7m, 0m }, new[] { "R10", "R20", "R30" }.SelectMany(l => new[] { Cell(form, l, "C1"), Cell(form, l, "C2") }));
            // The report over the same lines and columns shows 45 for account 5000 in period 2.
            Assert.Equal(45m, (decimal)service.GetReportData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 0, 1m, false, 0, 0, 0, 0, true, false, false, 0m, false, false, 0, 0).Tables["ReportData"].Select("line_code='R20' and col_code='C2'").Single()["amount"]);
            Assert.Equal(new[] { "JAN-FEB" }, service.GetImportBatchNames(admin).Tables["batches"].Rows.Cast<DataRow>().Select(r => r["name"]));
            DataTable batch = service.GetImportBatch(admin, "JAN-FEB").Tables["batches"];
            // Six rows, three accounts times two periods; the skipped row would add two more.
            Assert.Equal(6, batch.Rows.Count);
            // posted is compared through Convert.ToInt32, so any numeric or boolean storage
            // passes.
            Assert.All(batch.Rows.Cast<DataRow>(), r => Assert.Equal(new object[] { 0, 1, "admin" }, new[] { r["error_code"], Convert.ToInt32(r["posted"]), r["created_by"] }));

            // Deleting the batch reports its 6 rows, and no batch names remain.
            Assert.Equal(6, service.DeleteImportBatch(admin, "JAN-FEB"));
            Assert.Equal(0, service.GetImportBatchNames(admin).Tables["batches"].Rows.Count);
        }

        // What the code checks: a row naming an account that the entity lacks is kept in the batch
        // with error 1 and not posted; a wrong options set or an empty file imports nothing.
        [Fact]
        public void UnknownAccountAndWrongSets()
        {
            // The call still returns 0 although 4999 is not an account of the entity.
            Assert.Equal(0, service.ImportData(admin, Options("B1"), Ledger(new object[] { 0, "4000", "Budget", 2026, "USD", "100", "0" }, new object[] { 0, "4999", "Budget", 2026, "USD", "50", "0" })));
            Assert.Equal(100m, Cell(Form(true), "R10", "C1"));
            // 4999 has a row for each period; selecting amount 50 picks the period 1 row.
            DataRow wrong = service.GetImportBatch(admin, "B1").Tables["batches"].Select("seg00_code='4999'").Where(r => (decimal)r["amount"] == 50m).Single();
            Assert.Equal(new object[] { 1, 0 }, new object[] { wrong["error_code"], Convert.ToInt32(wrong["posted"]) });

            var options = new DataSet();
            Table(options, "Options", "batch_name");
            // A set whose table is named Options rather than IntegrationOptions returns -300
            // without reading the file.
            Assert.Equal(-300, service.ImportData(admin, options, Ledger()));
            // Valid options with a file of no rows return -500; the HR import gives the same,
            // although the file holds no ImportHRData table.
            Assert.Equal(-500, service.ImportData(admin, Options("B2"), Ledger()));
            Assert.Equal(-500, service.ImportHRData(admin, Options("B2"), Ledger()));
        }

        // A ledger file whose second row has a year that is not a number is reported as failed, and
        // its first row is not posted with the next file.
        [Fact]
        public void FailedLedgerFileReportedAndNotPostedLater()
        {
            // The non-numeric year on the second row makes the whole call return -99999.
            Assert.Equal(-99999, service.ImportData(admin, Options("BAD"), Ledger(new object[] { 0, "4000", "Budget", 2026, "USD", "100", "0" }, new object[] { 0, "5000", "Budget", "20x6", "USD", "40", "0" })));
            Assert.Equal(0, service.ImportData(admin, Options("GOOD"), Ledger(new object[] { 0, "5000", "Budget", 2026, "USD", "40", "0" })));
            DataSet form = Form(true);
            // R10 is 0, so the valid first row of BAD was not posted later; R20 is 40, not 80, so
            // only GOOD's row reached the form.
            Assert.Equal(new[] { 0m, 40m }, new[] { "R10", "R20" }.Select(l => Cell(form, l, "C1")));
        }

        // Line items of the file make up the form's figure of their account.
        [Fact]
        public void ImportLineItems()
        {
            // Both items are on account 5000; POWER has no Period 2 amount.
            Assert.Equal(0, service.ImportLineItemData(admin, Options("ITEMS"), Import("ImportLineItems", new[] { "name", "label", "Year", "Period 1", "Period 2" },
                new object[] { "RENT", "Office rent", 2026, "60", "60", "5000" }, new object[] { "POWER", "Electricity", 2026, "15", "", "5000" })));
            DataSet form = Form(true);
            // Four rows, two items times two periods, blank period included.
            Assert.Equal(4, form.Tables["InputLineItemsData"].Rows.Count);
            // C1 is 60 plus 15, and C2 is 60 plus the blank, read as 0.
            Assert.Equal(new[] { 75m, 60m }, new[] { "C1", "C2" }.Select(c => Cell(form, "R20", c)));
        }

        // A second file with RemoveExisting 1 replaces the account's items (the figure follows); a
        // row naming an account that the entity lacks is left out.
        [Fact]
        public void LineItemsReplacedAndUnknownAccountLeftOut()
        {
            string[] columns = { "name", "label", "Year", "Period 1" };
            // RENT and POWER are imported first with RemoveExisting 0.
            service.ImportLineItemData(admin, Options("A"), Import("ImportLineItems", columns, new object[] { "RENT", "Office rent", 2026, "60", "5000" }, new object[] { "POWER", "Electricity", 2026, "15", "5000" }));
            DataSet options = Options("B");
            options.Tables[0].Rows[0]["RemoveExisting"] = 1;
            // FEES names 5999, which the entity lacks; the call still returns 0.
            Assert.Equal(0, service.ImportLineItemData(admin, options, Import("ImportLineItems", columns, new object[] { "LEASE", "Lease", 2026, "80", "5000" }, new object[] { "FEES", "Fees", 2026, "5", "5999" })));
            DataSet form = Form(true);
            // RENT and POWER are gone and FEES is absent, leaving only LEASE.
            Assert.Equal(new[] { "LEASE" }, form.Tables["InputLineItemsData"].Rows.Cast<DataRow>().Select(r => r["name"]));
            // The figure is LEASE's 80 alone.
            Assert.Equal(80m, Cell(form, "R20", "C1"));
        }

        // An employee, a capital purchase and a custom entry of the files appear on the
        // form's HR, capital and custom screens.
        [Fact]
        public void ImportHRCapitalAndCustomData()
        {
            // The 45 HR columns in the order the employee row fills them; the 20 user fields and
            // the account columns follow them.
            string[] hr = { "emp_id", "name", "start_date", "pay_grade_name", "start_per", "end_per", "allocation", "pay_rate", "increase1", "increase_period1", "increase2", "increase_period2",
                "bonus_accrued", "bonus_even_spread", "use_default_salary", "use_default_increase", "use_default_bonus", "bonus", "bonus_periods", "comment", "info2", "revenue_portion",
                "commission_rate", "use_default_commission", "overtime_percent", "use_default_overtime", "position_hc", "years_of_service", "use_default_bonus1", "bonus_amount1", "bonus_periods1",
                "use_default_bonus2", "bonus_amount2", "bonus_periods2", "use_default_bonus3", "bonus_amount3", "bonus_periods3", "use_default_bonus4", "bonus_amount4", "bonus_periods4",
                "use_default_profit_share", "profit_share_rate1", "profit_share_rate2", "profit_share_rate3", "profit_share_delay" };
            string[] fields = Enumerable.Range(0, 20).Select(n => "user" + n).ToArray();
            // The first eight values are given. After them, fields whose names contain "periods",
            // plus comment and info2, get blanks and the rest get 0, then the user fields get
            // blanks and the account is 5000.
            object[] employee = new object[] { "E7", "Ray Park", "2025-05-01 00:00:00", "G1", 1, 12, 1, 61000 }.Concat(hr.Skip(8).Select(f => f.Contains("periods") || f == "comment" || f == "info2" ? (object)"" : 0))
                .Concat(fields.Select(f => (object)"")).Concat(new object[] { "5000" }).ToArray();
            DataSet file = Import("ImportHRData", hr.Concat(fields).ToArray(), employee);
            // A second table, hr_periods, goes into the same set: E7 on G1 for column 1 at
            // allocation 0.5, followed by account 5000 and ten blanks.
            Table(file, "hr_periods", new[] { "emp_id", "pay_grade_name", "col_seq", "allocation" }.Concat(Codes).ToArray()).Rows.Add(new object[] { "E7", "G1", 1, 0.5 }.Concat(new object[] { "5000" }).Concat(Enumerable.Repeat((object)"", 10)).ToArray());
            Assert.Equal(0, service.ImportHRData(admin, Options("HR"), file));
            DataRow position = service.GetHRData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, false, false).Tables["hr_master"].Rows.Cast<DataRow>().Single();
            // segment_id00 2 is account 5000 in the fixture's insert order.
            Assert.Equal(new object[] { "Ray Park", "E7", 61000m, 2 }, new[] { position["name"], position["emp_id"], position["pay_rate"], position["segment_id00"] });

            Assert.Equal(0, service.ImportCapitalData(admin, Options("CAP"), Import("ImportCapitalData", new[] { "capital_id", "description", "capital_type", "purchased_num", "purchase_price", "use_default_price", "purchased_date", "depreciation_start_date" },
                new object[] { "VAN2", "Second van", "VAN", 1, 41000, 0, "2026-03-01", "2026-04-01", "5000" })));
            DataRow asset = service.GetCapitalData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, false).Tables["capital_input"].Rows.Cast<DataRow>().Single();
            // The VAN code is resolved to the capital_type_uid of the fixture's VAN row, and the
            // purchase date comes back as a DateTime.
            Assert.Equal(new object[] { "Second van", 41000m, new DateTime(2026, 3, 1), "6f1d0c1e-0000-4000-8000-000000000002" }, new[] { asset["label"], asset["purchase_price"], asset["purchase_date"], asset["capital_type_uid"].ToString() });

            // TRV and MILES are the fixture's custom type and value, and the entry is on account
            // 6000.
            Assert.Equal(0, service.ImportCustomItemData(admin, Options("CST"), Import("ImportCustomData", new[] { "name", "label", "information1", "information2", "custom_type", "custom_value_type", "year", "start_per", "end_per", "units", "rate" },
                new object[] { "TRIPS", "Sales trips", "", "", "TRV", "MILES", 2026, 1, 6, 300, 0.6, "6000" })));
            DataRow entry = service.GetCustomEntryData(admin, 1, 1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2026, 1, 1, 0, 0, 0, 1m, 0, 0, false, false).Tables["custom_input"].Rows.Cast<DataRow>().Single();
            // segment_id00 3 is account 6000; the rate column reads back as rates.
            Assert.Equal(new object[] { "Sales trips", 300m, 0.6m, 3 }, new[] { entry["label"], entry["units"], entry["rates"], entry["segment_id00"] });
        }

        // A line item file whose year is not a number is reported as failed.
        [Fact]
        public void LineItemFileWithBadYearFails()
        {
            // The same bad year that fails a ledger file fails a line-item file with -99999.
            Assert.Equal(-99999, service.ImportLineItemData(admin, Options("ITEMS"), Import("ImportLineItems", new[] { "name", "label", "Year", "Period 1" }, new object[] { "RENT", "Office rent", "20x6", "60", "5000" })));
        }

        // An HR file without its periods table is reported as failed, not as imported.
        [Fact]
        public void HRFileWithoutPeriodsFails()
        {
            string[] hr = { "emp_id", "name", "start_date", "pay_grade_name", "start_per", "end_per", "allocation", "pay_rate", "increase1", "increase_period1", "increase2", "increase_period2",
                "bonus_accrued", "bonus_even_spread", "use_default_salary", "use_default_increase", "use_default_bonus", "bonus", "bonus_periods", "comment", "info2", "revenue_portion",
                "commission_rate", "use_default_commission", "overtime_percent", "use_default_overtime", "position_hc", "years_of_service", "use_default_bonus1", "bonus_amount1", "bonus_periods1",
                "use_default_bonus2", "bonus_amount2", "bonus_periods2", "use_default_bonus3", "bonus_amount3", "bonus_periods3", "use_default_bonus4", "bonus_amount4", "bonus_periods4",
                "use_default_profit_share", "profit_share_rate1", "profit_share_rate2", "profit_share_rate3", "profit_share_delay" };
            string[] fields = Enumerable.Range(0, 20).Select(n => "user" + n).ToArray();
            object[] employee = new object[] { "E7", "Ray Park", "2025-05-01 00:00:00", "G1", 1, 12, 1, 61000 }.Concat(hr.Skip(8).Select(f => f.Contains("periods") || f == "comment" || f == "info2" ? (object)"" : 0))
                .Concat(fields.Select(f => (object)"")).Concat(new object[] { "5000" }).ToArray();
            // The same employee row without the hr_periods table returns -99999, where an HR set
            // of no rows returned -500.
            Assert.Equal(-99999, service.ImportHRData(admin, Options("HR"), Import("ImportHRData", hr.Concat(fields).ToArray(), employee)));
        }
    }
}
