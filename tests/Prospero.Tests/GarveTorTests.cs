/*
 * Tests GarvizaExcelWrapper and GarvizaExcel against a two-sheet workbook that MakeWorkbook writes
 * into a new temporary folder for each test. The results are checked by reading back through each
 * class, by opening the file directly with EPPlus, and by reading the bytes of an exported PDF as
 * text. The constructor switches the thread to the invariant culture and Dispose restores the
 * culture saved before, so number text does not depend on the machine. Message boxes are recorded
 * in messages, as in CatalogTests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GarveTor;
using OfficeOpenXml;
using Xunit;

namespace Prospero.Tests
{
    // GarveTor's Excel helpers, GarvizaExcelWrapper on EPPlus and GarvizaExcel on the Excel
    // stand-in. Both report errors in a message box: under an X display (xvfb-run) each box is
    // closed as it opens and its text kept; the error-path test needs one. Mono's Application.Idle
    // and OpenForms are global, so this class runs in the collection of CatalogTests, which closes
    // 006's boxes the same way, and not beside it.
    [Collection("Database")]
    public class GarveTorTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "garvetor-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> messages = new List<string>();
        private readonly bool display = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"));
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the culture in force
        /// before the switch below.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public GarveTorTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            if (this.display)
                Application.Idle += this.CloseMessageBoxes;
        }

        public void Dispose()
        {
            if (this.display)
                Application.Idle -= this.CloseMessageBoxes;
            Thread.CurrentThread.CurrentCulture = this.culture;
            // The folder exists only after MakeWorkbook ran, and deleting a folder that is not
            // there would throw.
            if (Directory.Exists(this.folder))
                Directory.Delete(this.folder, true);
        }

        // Mono's message box keeps its text in msgbox_text.
        private void CloseMessageBoxes(object sender, EventArgs e)
        {
            // A snapshot, because Close removes the form from OpenForms while the loop goes over
            // them.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                this.messages.Add(form.Text + ": " + text?.GetValue(form));
                form.Close();
            }
        }

        // Two sheets made as the client makes them: a formatted "1-Budget" from A1 with a formula,
        // and "2-Notes" whose cells start at C3. The folder does not exist beforehand.
        private string MakeWorkbook()
        {
            string xlsx = Path.Combine(this.folder, "book", "budget.xlsx");
            GarvizaExcelWrapper wrapper = new GarvizaExcelWrapper();
            // The return value names the sheet in every later call. The tabs come back as 1-Budget
            // and 2-Notes.
            string budget = wrapper.CreateExcelFile(xlsx, "Budget", "", false, Color.White, true, true, true);
            wrapper.WriteValue(budget, 1, 1, false, "Account");
            wrapper.WriteValue(budget, 1, 3, false, "Actual");
            wrapper.WriteValue(budget, 2, 1, false, "Travel");
            wrapper.WriteValue(budget, 2, 2, false, 8000.0);
            wrapper.WriteValue(budget, 2, 3, false, 9250.25);
            // The formula is stored wrapped as IFERROR(B2-C2,0), and reads back as 8000 − 9250.25
            // = -1250.25.
            wrapper.WriteFormula(budget, 2, 4, false, "B2-C2");
            wrapper.SetNumberFormat(budget, 2, 3, "#,##0.00");
            // SetFont applies to the working range set just before, A1:D1, which is why D1 is
            // checked for bold 12.
            wrapper.SetWorkingRange(budget, 1, 1, 1, 4, false);
            wrapper.SetFont("Arial", true, false, 12);
            wrapper.SetPageFooter(budget, 1, "2024 budget", "Arial", 8);
            wrapper.SetPageLayoutInfo(1, 1, budget, -1, 75, 75, 100, 100, 9, 1, false);
            wrapper.DoCalculate(budget);
            // Saved after each sheet. The second CreateExcelFile on the same path adds a sheet
            // rather than replacing the file.
            wrapper.SaveFile(true);
            string notes = wrapper.CreateExcelFile(xlsx, "Notes", "", false, Color.White, true, false, true);
            wrapper.WriteValue(notes, 3, 3, false, "C3 note");
            wrapper.WriteValue(notes, 4, 4, false, "D4 note");
            wrapper.SaveFile(true);
            return xlsx;
        }

        [Fact]
        public void WrapperWritesAFormattedWorkbookThatReadsBack()
        {
            string xlsx = this.MakeWorkbook();
            GarvizaExcelWrapper wrapper = new GarvizaExcelWrapper();

            Assert.Equal("1-Budget;2-Notes;", wrapper.ReadExcelFileTabs(xlsx));
            DataTable table = wrapper.ReadExcelFile(xlsx, "1-Budget").Tables[0];
            // The wrapper returns raw values as text, so 9250.25 shows without its number format.
            Assert.Equal(new object[] { 0, "Travel", "8000", "9250.25", "-1250.25" }, table.Rows[1].ItemArray);

            using (ExcelPackage package = new ExcelPackage(new FileInfo(xlsx)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets["1-Budget"];
                Assert.Equal("IFERROR(B2-C2,0)", sheet.Cells[2, 4].Formula);
                Assert.True(sheet.Cells[1, 4].Style.Font.Bold);
                Assert.Equal(12, sheet.Cells[1, 4].Style.Font.Size);
                Assert.Equal("#,##0.00", sheet.Cells[2, 3].Style.Numberformat.Format);
                Assert.Equal("&\"Arial,Regular\"&8 2024 budget", sheet.HeaderFooter.OddFooter.CenteredText);
                Assert.Equal(eOrientation.Landscape, sheet.PrinterSettings.Orientation);
                Assert.Equal(0.75M, sheet.PrinterSettings.LeftMargin);
                // The print area covers A1:D2, the cells written to 1-Budget.
                Assert.Equal("'1-Budget'!$A$1:$D$2", sheet.PrinterSettings.PrintArea.Address);
            }
        }

        [Fact]
        public void GarvizaExcelReadsSheetsAndCellsAsDisplayed()
        {
            string xlsx = this.MakeWorkbook();
            GarvizaExcel excel = new GarvizaExcel();

            Assert.Equal("1-Budget;2-Notes;", excel.ReadExcelFileTabs(xlsx));
            // An empty sheet name reads the first sheet.
            DataTable budget = excel.ReadExcelFile(xlsx, "").Tables[0];
            // GarvizaExcel returns text as displayed, so the #,##0.00 format turns 9250.25 into
            // "9,250.25", where the wrapper gave "9250.25".
            Assert.Equal(new object[] { 0, "Travel", "8000", "9,250.25", "-1250.25" }, budget.Rows[1].ItemArray);
            // Cells starting at C3 still land at row 3, column "3".
            DataTable notes = excel.ReadExcelFile(xlsx, "2-Notes").Tables[0];
            // Rows are the sheet rows counted from 0, and columns are named by number from 0. So
            // D4 lands in Rows[3]["4"], and the table holds 4 rows and 5 columns even though
            // nothing sits above row 3.
            Assert.Equal(4, notes.Rows.Count);
            Assert.Equal(5, notes.Columns.Count);
            Assert.Equal("C3 note", notes.Rows[2]["3"]);
            Assert.Equal("D4 note", notes.Rows[3]["4"]);
            Assert.Empty(this.messages);
        }

        [Fact]
        public void GarvizaExcelExportsEverySheetToPdf()
        {
            string xlsx = this.MakeWorkbook();
            string pdf = Path.Combine(this.folder, "out", "budget.pdf");

            Assert.True(new GarvizaExcel().SaveAsPDF(pdf, xlsx, 0, 1, 0));
            // ISO-8859-1 maps every byte to one character, so the binary parts of the PDF decode
            // without loss.
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF-", text);
            Assert.EndsWith("%%EOF\n", text);
            // Two pages, one per sheet.
            Assert.Contains("/Count 2", text);
            Assert.Contains("(1-Budget) Tj", text);
            Assert.Contains("(Travel   8000  9,250.25  -1250.25) Tj", text);
            Assert.Contains("(    C3 note) Tj", text);
            Assert.Empty(this.messages);
        }

        [Fact]
        public void ErrorsAreShownInAMessageBoxAndGiveEmptyResults()
        {
            Assert.True(this.display, "GarveTor shows its errors in a message box: run the tests under xvfb-run.");
            string missing = Path.Combine(this.folder, "missing.xlsx");
            string pdf = Path.Combine(this.folder, "missing.pdf");
            GarvizaExcel excel = new GarvizaExcel();
            GarvizaExcelWrapper wrapper = new GarvizaExcelWrapper();

            // A workbook that is not there.
            Assert.Equal("", excel.ReadExcelFileTabs(missing));
            Assert.Empty(excel.ReadExcelFile(missing, "").Tables);
            Assert.False(excel.SaveAsPDF(pdf, missing, 0, 1, 0));
            Assert.False(File.Exists(pdf));
            Assert.Equal("", wrapper.ReadExcelFileTabs(missing));
            Assert.Empty(wrapper.ReadExcelFile(missing, "Sheet1").Tables);
            string notFound = "Garviza: '" + missing + "' could not be found.";
            // Five calls on the missing workbook raise four boxes, and only the first three texts
            // are fixed here.
            Assert.Equal(new[] { notFound, notFound, "Garviza: Error is '" + missing + "' could not be found." }, this.messages.Take(3));
            Assert.Equal(4, this.messages.Count);

            // A sheet that is not there, and a PDF that another holds open.
            string xlsx = this.MakeWorkbook();
            this.messages.Clear();
            Assert.Empty(excel.ReadExcelFile(xlsx, "Missing").Tables);
            File.WriteAllText(pdf, "in use");
            // FileShare.None keeps the file locked, so SaveAsPDF must fail and leave its content
            // as it was.
            using (new FileStream(pdf, FileMode.Open, FileAccess.Read, FileShare.None))
                Assert.False(excel.SaveAsPDF(pdf, xlsx, 0, 1, 0));
            Assert.Equal("in use", File.ReadAllText(pdf));
            // One box for the missing sheet and one for the locked PDF.
            Assert.Equal(2, this.messages.Count);
            Assert.Contains("Missing", this.messages[0]);
        }

        // A protected workbook read with its password, then an unprotected one with the same
        // wrapper: the second opens without the first one's password.
        [Fact]
        public void UnprotectedWorkbookReadsAfterAProtectedOne()
        {
            string xlsx = this.MakeWorkbook();
            string locked = Path.Combine(this.folder, "book", "locked.xlsx");
            using (ExcelPackage package = new ExcelPackage(new FileInfo(xlsx)))
                package.SaveAs(new FileInfo(locked), "Budget#1");
            GarvizaExcelWrapper wrapper = new GarvizaExcelWrapper();
            wrapper.SetEncryptedInfo("Budget#1");
            Assert.Equal("Travel", wrapper.ReadExcelFile(locked, "1-Budget").Tables[0].Rows[1]["1"]);

            // The same wrapper, which still holds the password, reads the unencrypted file.
            Assert.Equal("1-Budget;2-Notes;", wrapper.ReadExcelFileTabs(xlsx));
            Assert.Equal("Travel", wrapper.ReadExcelFile(xlsx, "1-Budget").Tables[0].Rows[1]["1"]);
            Assert.Empty(this.messages);
        }
    }
}
