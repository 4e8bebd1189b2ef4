using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // Job 13: report definitions, report collections and groups, and the report library, through
    // the middle tier's web methods on a fresh database.
    [Collection("Database")]
    public class ReportsTests
    {
        private readonly DalsaNex.DalsaNex service;
        private readonly DataSet admin;

        public ReportsTests()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            SqlServerDatabase.Create("Data Source=" + Path.Combine(folder, "prospero-test.db"), Path.Combine(folder, "schema.sql"));
            service = new DalsaNex.DalsaNex();
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
        }

        // One table of a set, as the client sends it back: the rows it read, changed by `change`.
        private static DataSet Send(DataTable read, Action<DataRow> change)
        {
            DataTable table = read.Copy();
            foreach (DataRow row in table.Rows)
                change(row);
            DataSet set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        // A new row of a table whose columns the client read, filled by `fill`.
        private static DataSet New(DataTable read, Action<DataRow> fill)
        {
            DataTable table = read.Clone();
            foreach (DataColumn column in table.Columns)
            {
                column.ReadOnly = false;
                column.AllowDBNull = true;
                column.AutoIncrement = false;
            }
            table.PrimaryKey = new DataColumn[0];
            DataRow row = table.NewRow();
            foreach (DataColumn column in table.Columns)
                row[column] = column.DataType == typeof(string) ? (object)"" : Convert.ChangeType(0, column.DataType);
            fill(row);
            table.Rows.Add(row);
            DataSet set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        private DataRow Node(DataTable tree, int child, int isFolder)
        {
            return tree.Select("[child]=" + child + " and child_is_folder=" + isFolder).SingleOrDefault();
        }

        // Job 13: a report over a line set and a column set, in a folder, with a header, a footer, an
        // override and visibility for one user; read back whole, duplicated, renamed, the copy deleted.
        [Fact]
        public void ReportDefinitionRoundTrip()
        {
            int lines = service.InsertLinesHeader(admin, -1, "PL", "Profit and loss");
            int columns = service.InsertColumnHeader(admin, -1, "QTR", "Quarters");
            int folder = service.InsertReportsFolder(admin, -1, "Monthly");
            Assert.Equal(folder, service.FindReportsFolder(admin, -1, "Monthly"));
            Assert.Equal(0, service.GetItemCount(admin, 3, "PL01"));
            int report = service.InsertReportDefinitionHeader(admin, folder, "PL01", "Profit and loss by quarter");
            Assert.True(report > 0);
            Assert.Equal(1, service.GetItemCount(admin, 3, "PL01"));

            DataSet read = service.GetReportDefinitions(admin, 0, report, true);
            Assert.Equal(1, service.UpdateReportDefinitionHeader(admin, Send(read.Tables["Reports"], r =>
            {
                r["lines_id"] = lines;
                r["columns_id"] = columns;
                r["comment"] = "for the board";
                r["unlock_code"] = "";
            })));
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
            Assert.Equal(1, service.UpdateReportOverrides(admin, New(read.Tables["ReportOverrides"], r =>
            {
                r["status"] = 1;
                r["report_id"] = report;
                r["alt_lines"] = lines;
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

            DataSet whole = service.GetReportDefinitions(admin, 0, report, false);
            DataRow def = whole.Tables["Reports"].Rows[0];
            Assert.Equal(new object[] { "PL01", "PL", "Profit and loss", "QTR", "for the board", "admin" },
                new[] { def["name"], def["lines_name"], def["lines_label"], def["columns_name"], def["comment"], def["locked_by"] });
            Assert.Equal("Profit and loss", whole.Tables["ReportHeaders"].Rows[0]["center_text"]);
            Assert.Equal("Confidential", whole.Tables["ReportFooters"].Rows[0]["right_text"]);
            Assert.Equal(7, whole.Tables["ReportOverrides"].Rows[0]["segment_id00"]);
            Assert.Equal(1, whole.Tables["Visibility"].Rows[0]["user_id"]);
            Assert.Equal(1, service.CheckReportGeneration(admin, report, 0));
            Assert.Equal(1, service.ReleaseReportLock(admin, report));
            Assert.Equal(" ", service.GetReportDefinitions(admin, 0, report, false).Tables["Reports"].Rows[0]["locked_by"]);

            int copy = service.DuplicateReport(admin, folder, "PL02", "Copy of PL01", report);
            DataSet copied = service.GetReportDefinitions(admin, 0, copy, false);
            Assert.Equal(lines, copied.Tables["Reports"].Rows[0]["lines_id"]);
            Assert.Equal(1, copied.Tables["ReportHeaders"].Rows.Count);
            Assert.Equal(1, copied.Tables["ReportFooters"].Rows.Count);
            Assert.Equal(1, copied.Tables["ReportOverrides"].Rows.Count);
            service.RenameReport(admin, copy, "PL03", "Renamed copy");
            DataTable tree = service.GetReportsTree(admin, 0).Tables["ReportsTreeData"];
            Assert.Equal(folder, Node(tree, copy, 0)["parent"]);
            Assert.Equal("PL03", Node(tree, copy, 0)["name"]);
            Assert.Equal(1, service.DeleteReport(admin, copy));
            Assert.Null(Node(service.GetReportsTree(admin, 0).Tables["ReportsTreeData"], copy, 0));
            Assert.Equal(1, service.GetReportList(admin, 0).Tables["Reports"].Rows.Count);
        }
    }
}
