using System;
using System.Data;
using System.Drawing;
using System.IO;
using GarveTor;

namespace GarveTorExample
{
  /// <summary>
  /// GarveTorExample [workbook.xlsx]: without a workbook, makes example.xlsx in the current folder
  /// with the EPPlus wrapper. Lists and reads the workbook with both classes and exports it to a PDF
  /// beside it with GarvizaExcel. Errors come in a message box, as in the client.
  /// </summary>
  public class Program
  {
    public static void Main(string[] args)
    {
      string xlsx = Path.GetFullPath(args.Length > 0 ? args[0] : "example.xlsx");
      string pdf = Path.ChangeExtension(xlsx, ".pdf");
      if (args.Length == 0)
        MakeWorkbook(xlsx);

      // List the sheets and read the first one with each class.
      GarvizaExcelWrapper wrapper = new GarvizaExcelWrapper();
      GarvizaExcel excel = new GarvizaExcel();
      string tabs = wrapper.ReadExcelFileTabs(xlsx);
      Console.WriteLine("GarvizaExcelWrapper sheets: " + tabs);
      Print(wrapper.ReadExcelFile(xlsx, tabs.Split(';')[0]));
      Console.WriteLine("GarvizaExcel sheets: " + excel.ReadExcelFileTabs(xlsx));
      Print(excel.ReadExcelFile(xlsx, ""));

      // Export every sheet to PDF.
      Console.WriteLine("SaveAsPDF: " + excel.SaveAsPDF(pdf, xlsx, 0, 1, 0) + " -> " + pdf);
    }

    // Creates, formats and saves a workbook of two sheets: a budget with formulas, and notes.
    private static void MakeWorkbook(string xlsx)
    {
      GarvizaExcelWrapper wrapper = new GarvizaExcelWrapper();
      string budget = wrapper.CreateExcelFile(xlsx, "Budget", "", false, Color.White, true, true, false);
      wrapper.WriteValue(budget, 1, 1, false, "Account");
      wrapper.WriteValue(budget, 1, 2, false, "Budget");
      wrapper.WriteValue(budget, 1, 3, false, "Actual");
      wrapper.WriteValue(budget, 1, 4, false, "Variance");
      wrapper.SetWorkingRange(budget, 1, 1, 1, 4, false);
      wrapper.SetFont("Arial", true, false, 11);
      wrapper.SetColors(true, Color.LightGray, false, Color.Black);
      wrapper.SetBorder(1, false, Color.Black, 2, 0);
      string[] accounts = { "Salaries", "Travel", "Supplies" };
      double[,] amounts = { { 120000, 118500.5 }, { 8000, 9250.25 }, { 2500, 1980 } };
      for (int i = 0; i < accounts.Length; ++i)
      {
        wrapper.WriteValue(budget, i + 2, 1, false, accounts[i]);
        wrapper.WriteValue(budget, i + 2, 2, false, amounts[i, 0]);
        wrapper.WriteValue(budget, i + 2, 3, false, amounts[i, 1]);
        wrapper.WriteFormula(budget, i + 2, 4, false, string.Format("B{0}-C{0}", i + 2));
        for (int col = 2; col <= 4; ++col)
          wrapper.SetNumberFormat(budget, i + 2, col, "#,##0.00");
      }
      wrapper.DoCalculate(budget);
      wrapper.SetColumnWidth(budget, 1, 14);
      wrapper.SetPageFooter(budget, 1, "Budget example", "Arial", 8);
      wrapper.SetPageLayoutInfo(0, 1, budget, 4, 75, 75, 100, 100, 9, 1, true);
      wrapper.SetFileProperties("Budget example", "GarveTor", "", "");
      wrapper.SaveFile(true);
      string notes = wrapper.CreateExcelFile(xlsx, "Notes", "", false, Color.White, true, false, false);
      wrapper.WriteValue(notes, 1, 1, false, "Figures are in dollars.");
      wrapper.SaveFile(true);
      Console.WriteLine("Saved " + xlsx);
    }

    private static void Print(DataSet dataSet)
    {
      foreach (DataTable table in dataSet.Tables)
      {
        foreach (DataRow row in table.Rows)
          Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
      }
    }
  }
}
