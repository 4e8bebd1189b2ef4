/*
 * Wraps EPPlus for two jobs: reading a workbook sheet into a DataSet, and building a new workbook
 * cell by cell with styling and print setup. Reading starts with ReadExcelFileTabs, which lists
 * the non-empty sheets and, for an encrypted file, asks for a password up to three times. The
 * password it ends with is kept in wbPass and reused by ReadExcelFile. Writing starts with
 * CreateExcelFile, which sets the shared package that the write, style, layout and save methods
 * all use. Style methods act on workingRange, so SetWorkingRange must come first. Most methods
 * show exceptions in a message box instead of throwing, and sheet-level write methods treat an
 * empty tab name as "Sheet1".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Style;

namespace GarveTor
{
  public class GarvizaExcelWrapper
  {
    /// <summary>
    /// Password of the last workbook read; empty means the file is opened without one. It is set by
    /// the tab-listing methods or SetEncryptedInfo, and read by ReadExcelFile.
    /// </summary>
    private string wbPass = "";
    /// <summary>
    /// Workbook being written. Only CreateExcelFile assigns it, so every write, style, layout and
    /// save method needs that call first.
    /// </summary>
    private ExcelPackage package;
    /// <summary>
    /// Cells that the alignment, color, font and border methods act on. Each SetWorkingRange call
    /// replaces it.
    /// </summary>
    private ExcelRange workingRange;

    [DllImport("shell32.dll", EntryPoint = "ShellExecute", CharSet = CharSet.Auto)]
    private static extern int ShellExecute(
      IntPtr hwnd,
      string lpOperation,
      string lpFile,
      string lpParameters,
      string lpDirectory,
      int nShowCmd);

    public string GetEncryptedInfo() => this.wbPass;

    public void SetEncryptedInfo(string info) => this.wbPass = info;

    /// <summary>
    /// Converts a 1-based column number to its letters, e.g. 1 gives "A" and 28 gives "AB". Zero or
    /// a negative number gives an empty string.
    /// </summary>
    public string GetColLetter(int iCol)
    {
      return iCol > 0 ? ExcelCellAddress.GetColumnLetter(iCol) : "";
    }

    /// <summary>
    /// Returns the names of sheets that have a used range, each followed by ";", e.g.
    /// "Data;Totals;". Sheets with no Dimension are left out. An encrypted file is handed to
    /// ReadExcelFileTabsProtected, and other errors are shown and give an empty string.
    /// </summary>
    public string ReadExcelFileTabs(string strFileName)
    {
      string strTabs = "";
      bool bNeedsPassword = false;
      try
      {
        List<string> names = new List<string>();
        FileInfo fileInfo = new FileInfo(strFileName);
        try
        {
          ExcelPackage excelPackage = new ExcelPackage(fileInfo);
          names.AddRange(excelPackage.Workbook.Worksheets.Where(worksheet => worksheet.Dimension != null).Select(worksheet => worksheet.Name));
          // Opening without a password worked, so any stored password is cleared and ReadExcelFile
          // will open this file the same way.
          this.wbPass = "";
          names.ForEach(name =>
          {
            strTabs += name;
            strTabs += ";";
          });
        }
        catch (Exception ex)
        {
          // Whether a password is needed is judged only from the exception text. Any other failure
          // is shown and the result stays empty.
          if (ex.Message.Contains("encrypted") || ex.Message.Contains("Invalid password"))
            bNeedsPassword = true;
          else
            MessageBox.Show(ex.Message, "Garviza");
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
      if (bNeedsPassword)
        strTabs = this.ReadExcelFileTabsProtected(strFileName);
      return strTabs;
    }

    /// <summary>
    /// Asks for a password up to three times. The loop retries only when the library reports
    /// "Invalid password"; a cancelled dialog, a success or any other error ends it. wbPass keeps
    /// the last password typed, even one that failed. Returns the same ";"-ended list as
    /// ReadExcelFileTabs, or "" if no attempt opened the file.
    /// </summary>
    public string ReadExcelFileTabsProtected(string strFileName)
    {
      string strTabs = "";
      List<string> names = new List<string>();
      FileInfo fileInfo = new FileInfo(strFileName);
      for (int index = 0; index < 3; ++index)
      {
        ExcelPasswordForm excelPasswordForm = new ExcelPasswordForm();
        if (excelPasswordForm.ShowDialog() == DialogResult.OK)
        {
          this.wbPass = excelPasswordForm.passwordText.Text;
          try
          {
            ExcelPackage excelPackage = new ExcelPackage(fileInfo, this.wbPass);
            names.AddRange(excelPackage.Workbook.Worksheets.Where(worksheet => worksheet.Dimension != null).Select(worksheet => worksheet.Name));
            names.ForEach(name =>
            {
              strTabs += name;
              strTabs += ";";
            });
            break;
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message, "Garviza");
            if (ex.Message.Contains("Invalid password"))
              continue;
          }
        }
        // Reached on cancel, or after an error other than a wrong password, so either one stops
        // the prompts at once.
        break;
      }
      return strTabs;
    }

    /// <summary>
    /// Loads one sheet into a DataSet holding a single table "ImportFile". Ordinal 0 is an Int32
    /// "read_ignore" set to 0 on each row, followed by one string column per sheet column, named
    /// "1" to "N". Encrypted files open only if wbPass was set by an earlier tab-listing call. Any
    /// failure is shown and an empty DataSet is returned.
    /// </summary>
    public DataSet ReadExcelFile(string strFileName, string strSheetName)
    {
      DataSet dataSet = new DataSet();
      try
      {
        FileInfo fileInfo = new FileInfo(strFileName);
        using (ExcelPackage excelPackage = this.wbPass == "" ? new ExcelPackage(fileInfo) : new ExcelPackage(fileInfo, this.wbPass))
        {
          ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets[strSheetName];
          DataTable table = new DataTable("ImportFile");
          table.Columns.Add(string.Format("read_ignore"), Type.GetType("System.Int32"));
          // Rows and columns run from 1 to the end of the used range. A sheet whose data starts at
          // C3 still gets columns "1" and "2" and rows 1 and 2, left empty.
          for (int index = 1; index <= worksheet.Dimension.End.Column; ++index)
            table.Columns.Add(string.Format("{0}", index), Type.GetType("System.String"));
          for (int row = 1; row <= worksheet.Dimension.End.Row; ++row)
          {
            ExcelRange excelRange = worksheet.Cells[row, 1, row, worksheet.Dimension.End.Column];
            DataRow dataRow = table.Rows.Add();
            dataRow["read_ignore"] = 0;
            foreach (ExcelRangeBase excelRangeBase in excelRange)
            {
              // Text is the cell's displayed, formatted text, and that is what gets parsed below
              // rather than the stored value.
              string text = excelRangeBase.Text;
              ExcelNumberFormat numberformat = excelRangeBase.Style.Numberformat;
              NumberStyles currency = NumberStyles.Currency;
              // A cell with no number format object is never assigned, so it stays DBNull in the
              // row.
              if (numberformat != null)
              {
                if (numberformat.Format.ToString().CompareTo("General") == 0 || numberformat.Format.ToString().CompareTo("@") == 0)
                {
                  // Indexing by ordinal lines up because "read_ignore" takes ordinal 0: sheet
                  // column 3 lands in ordinal 3, the column named "3". General and text ("@")
                  // formats keep the text as shown.
                  dataRow[excelRangeBase.Start.Column] = text;
                }
                else
                {
                  Decimal result = 0;
                  try
                  {
                    // Other formats try a currency parse in the current culture. Under en-US,
                    // "$1,234.50" gives 1234.50 and "(5)" gives -5. Text that fails to parse, such
                    // as "12%", is stored as shown.
                    result = Decimal.Parse(text, currency, CultureInfo.CurrentCulture);
                    dataRow[excelRangeBase.Start.Column] = result;
                  }
                  catch (Exception)
                  {
                    dataRow[excelRangeBase.Start.Column] = text;
                  }
                }
              }
            }
          }
          dataSet.Tables.Add(table);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
      return dataSet;
    }

    /// <summary>
    /// Writes the package back to the file it was created with. Passing false leaves it open for
    /// more edits and saves; after true it must not be used again.
    /// </summary>
    public void SaveFile(bool bDispose)
    {
      this.package.Save();
      if (!bDispose)
        return;
      this.package.Dispose();
    }

    /// <summary>
    /// Writes to a new path, deleting any file already there first. A fresh FileInfo is made after
    /// the delete so its cached Exists state matches the disk. The dispose flag works as in
    /// SaveFile.
    /// </summary>
    public void SaveFileAs(string strFileName, bool bDispose)
    {
      FileInfo fileInfo = new FileInfo(strFileName);
      if (fileInfo.Exists)
      {
        fileInfo.Delete();
        fileInfo = new FileInfo(strFileName);
      }
      this.package.SaveAs(fileInfo);
      if (!bDispose)
        return;
      this.package.Dispose();
    }

    /// <summary>
    /// Writes one cell by 1-based row and column. QuotePrefix is set either way, so passing false
    /// clears a prefix left from an earlier write.
    /// </summary>
    public void WriteValue(string strTabName, int row, int col, bool bPrefix, object Value)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets[strTabName];
        worksheet.SetValue(row, col, Value);
        worksheet.Cells[row, col].Style.QuotePrefix = bPrefix;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    public void WriteFormula(string strTabName, int row, int col, bool bPrefix, string Formula)
    {
      // A null or empty formula writes nothing.
      if (string.IsNullOrEmpty(Formula))
        return;
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        if (Formula.Length < 1)
          return;
        // A formula without a leading "=" is wrapped so errors show as 0. For example, A1/B1
        // becomes =IFERROR(A1/B1,0). Formulas given with "=" are kept as given. The "=" itself is
        // dropped when stored, as EPPlus writes a formula into the file as it gets it.
        if (Formula.Substring(0, 1) != "=")
          Formula = "=IFERROR(" + Formula + ",0)";
        this.package.Workbook.Worksheets[strTabName].Cells[row, col].Formula = Formula.Substring(1);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// Evaluates the sheet's formulas so their results are stored in the cells alongside the
    /// formulas.
    /// </summary>
    public void DoCalculate(string strTabName)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        this.package.Workbook.Worksheets[strTabName].Calculate();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// Points workingRange at a single cell for the style calls that follow. On failure, the
    /// previous range stays in place.
    /// </summary>
    public void SetWorkingRange(string strTabName, int iStartRow, int iStartCol)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets[strTabName];
        this.workingRange = worksheet.Cells[iStartRow, iStartCol];
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// Points workingRange at the block from start to end, inclusive. With bMerge the block is also
    /// merged into one cell.
    /// </summary>
    public void SetWorkingRange(
      string strTabName,
      int iStartRow,
      int iStartCol,
      int iEndRow,
      int iEndCol,
      bool bMerge)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets[strTabName];
        this.workingRange = worksheet.Cells[iStartRow, iStartCol, iEndRow, iEndCol];
        if (!bMerge)
          return;
        this.workingRange.Merge = true;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// 0 is left, 1 is center and 2 is right; any other value leaves the alignment as it was.
    /// </summary>
    public void AlignHorizontal(int iAlign)
    {
      try
      {
        if (iAlign == 0)
          this.workingRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
        if (iAlign == 1)
          this.workingRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
        if (iAlign != 2)
          return;
        this.workingRange.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// The solid pattern is set before the background color, since the fill needs a pattern for its
    /// color to apply. Each flag acts alone, so the text color can change without touching the
    /// fill.
    /// </summary>
    public void SetColors(bool bBackColor, Color backColor, bool bTextColor, Color textColor)
    {
      try
      {
        if (bBackColor)
        {
          this.workingRange.Style.Fill.PatternType = ExcelFillStyle.Solid;
          this.workingRange.Style.Fill.BackgroundColor.SetColor(backColor);
        }
        if (!bTextColor)
          return;
        this.workingRange.Style.Font.Color.SetColor(textColor);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// Bold, italic and size are always written, while the font name is written only when
    /// non-empty.
    /// </summary>
    public void SetFont(string strFontName, bool bBold, bool bItalic, int iSize)
    {
      try
      {
        if (strFontName.Length > 0)
          this.workingRange.Style.Font.Name = strFontName;
        this.workingRange.Style.Font.Bold = bBold;
        this.workingRange.Style.Font.Italic = bItalic;
        this.workingRange.Style.Font.Size = iSize;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// iBorder picks the edge: 0 top, 1 bottom, 2 left, 3 right; any other value does nothing.
    /// iBorderSize 1 to 3 maps to thin, medium and thick, and other sizes leave the line style
    /// unchanged. iStyle 1 then overrides the line to double whatever the size. The color is
    /// applied only with bDoColor.
    /// </summary>
    public void SetBorder(
      int iBorder,
      bool bDoColor,
      Color borderColor,
      int iBorderSize,
      int iStyle)
    {
      try
      {
        ExcelBorderItem excelBorderItem = null;
        if (iBorder == 0)
          excelBorderItem = this.workingRange.Style.Border.Top;
        else if (iBorder == 1)
          excelBorderItem = this.workingRange.Style.Border.Bottom;
        else if (iBorder == 2)
          excelBorderItem = this.workingRange.Style.Border.Left;
        else if (iBorder == 3)
          excelBorderItem = this.workingRange.Style.Border.Right;
        if (excelBorderItem != null)
        {
          if (iBorderSize == 1)
            excelBorderItem.Style = ExcelBorderStyle.Thin;
          else if (iBorderSize == 2)
            excelBorderItem.Style = ExcelBorderStyle.Medium;
          else if (iBorderSize == 3)
            excelBorderItem.Style = ExcelBorderStyle.Thick;
          if (iStyle == 1)
            excelBorderItem.Style = ExcelBorderStyle.Double;
          if (bDoColor)
            excelBorderItem.Color.SetColor(borderColor);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// Sets one cell's number format code, e.g. "#,##0.00". ReadExcelFile treats any format other
    /// than General and "@" as numeric.
    /// </summary>
    public void SetNumberFormat(string strTabName, int iRow, int iCol, string strFormat)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        this.package.Workbook.Worksheets[strTabName].Cells[iRow, iCol].Style.Numberformat.Format = strFormat;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// Fills every cell of the sheet with a solid color, not just the used range.
    /// </summary>
    public void SetBackgroundColor(string strTabName, Color backColor)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets[strTabName];
        worksheet.Cells.Style.Fill.PatternType = ExcelFillStyle.Solid;
        worksheet.Cells.Style.Fill.BackgroundColor.SetColor(backColor);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// A height of -1 reads the row's current height and writes it back as an explicit value. Any
    /// other value sets that height.
    /// </summary>
    public void SetRowHeight(string strTabName, int iRow, int iHeight)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets[strTabName];
        if (iHeight == -1)
        {
          double height = worksheet.Row(iRow).Height;
          worksheet.Row(iRow).Height = height;
        }
        else
          worksheet.Row(iRow).Height = iHeight;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// A column of 0 or less targets the last used column. A width of 0 or more goes through
    /// GetTrueColumnWidth, and a negative width auto-fits the column with a minimum of 1. Unlike
    /// most methods here, errors produce no message.
    /// </summary>
    public void SetColumnWidth(string strTabName, int iCol, int iWidth)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets[strTabName];
        if (iCol <= 0)
          iCol = worksheet.Dimension.End.Column;
        if (iWidth >= 0)
        {
          worksheet.Column(iCol).Width = this.GetTrueColumnWidth(iWidth);
        }
        else
        {
          worksheet.Column(iCol).AutoFit(1.0);
        }
      }
      catch (Exception ex)
      {
        string message = ex.Message;
      }
    }

    /// <summary>
    /// This only hides: with bHide false the column is left as it is, so the method never unhides.
    /// A column of 0 or less means the last used column, and errors produce no message.
    /// </summary>
    public void SetColumnHidden(string strTabName, int iCol, bool bHide)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets[strTabName];
        if (iCol <= 0)
          iCol = worksheet.Dimension.End.Column;
        if (!bHide)
          return;
        worksheet.Column(iCol).Hidden = true;
      }
      catch (Exception ex)
      {
        string message = ex.Message;
      }
    }

    /// <summary>
    /// Adjusts a requested width before it is given to the column. For widths of 1 or more, 10
    /// gives num1 = round((70 - 5) / 7, 2) = 9.29, num2 = 0.71 and num3 = round(4.97) / 7 = 5/7, so
    /// the result is about 10.714. Widths below 1 use twelfths: 0.5 gives num1 = (6 - 2) / 12 =
    /// 0.33, since Math.Round(2.5) is 2 under banker's rounding. Then num3 = 2/12, so the result is
    /// about 0.667. A num1 of 0 or less, as for width 0, returns 0.
    /// </summary>
    private double GetTrueColumnWidth(double dblWidth)
    {
      double num1 = 1.0;
      if (dblWidth >= 1.0)
        num1 = Math.Round((Math.Round(7.0 * (dblWidth - 0.0), 0) - 5.0) / 7.0, 2);
      else
        num1 = Math.Round((Math.Round(12.0 * (dblWidth - 0.0), 0) - Math.Round(5.0 * dblWidth, 0)) / 12.0, 2);
      double num2 = dblWidth - num1;
      double num3 = 0.0;
      if (dblWidth >= 1.0)
        num3 = Math.Round(7.0 * num2 - 0.0, 0) / 7.0;
      else
        num3 = Math.Round(12.0 * num2 - 0.0, 0) / 12.0 + 0.0;
      return num1 > 0.0 ? dblWidth + num3 : 0.0;
    }

    /// <summary>
    /// Sets a manual page break on the given row.
    /// </summary>
    public void SetPageBreak(string strTabName, int row)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        this.package.Workbook.Worksheets[strTabName].Row(row).PageBreak = true;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// iSection 0 is left, 1 is center and anything else is right. Text is appended, so two calls
    /// for one section put both pieces in it. Only the odd-page footer is changed.
    /// </summary>
    public void SetPageFooter(
      string strTabName,
      int iSection,
      string strFooter,
      string strFont,
      int iFontSize)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets[strTabName];
        if (iSection == 0)
        {
          worksheet.HeaderFooter.OddFooter.LeftAlignedText += this.HeaderFooterText(strFooter, strFont, iFontSize);
        }
        else if (iSection == 1)
        {
          worksheet.HeaderFooter.OddFooter.CenteredText += this.HeaderFooterText(strFooter, strFont, iFontSize);
        }
        else
        {
          worksheet.HeaderFooter.OddFooter.RightAlignedText += this.HeaderFooterText(strFooter, strFont, iFontSize);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// Works the same way as SetPageFooter, but on the odd-page header.
    /// </summary>
    public void SetPageHeader(
      string strTabName,
      int iSection,
      string strHeader,
      string strFont,
      int iFontSize)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets[strTabName];
        if (iSection == 0)
        {
          worksheet.HeaderFooter.OddHeader.LeftAlignedText += this.HeaderFooterText(strHeader, strFont, iFontSize);
        }
        else if (iSection == 1)
        {
          worksheet.HeaderFooter.OddHeader.CenteredText += this.HeaderFooterText(strHeader, strFont, iFontSize);
        }
        else
        {
          worksheet.HeaderFooter.OddHeader.RightAlignedText += this.HeaderFooterText(strHeader, strFont, iFontSize);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// For example, ("3 copies", "Arial", 10) gives &amp;"Arial,Regular"&amp;10 3 copies. An empty
    /// font name drops the font part and leaves only the size code before the text.
    /// </summary>
    private string HeaderFooterText(string strText, string strFont, int iFontSize)
    {
      // EPPlus 4 keeps a header or footer section as text with Excel's codes: &"Font,Regular"
      // sets the font and &n the size. A space keeps a leading digit of the text out of the size.
      string str = !string.IsNullOrEmpty(strFont) ? "&\"" + strFont + ",Regular\"" : "";
      str = str + "&" + iFontSize.ToString();
      if (strText.Length > 0 && char.IsDigit(strText[0]))
        str += " ";
      return str + strText;
    }

    public void SetPageLayoutInfo(
      int iOrientation,
      int iHeaderRows,
      string strTabName,
      int iEndCol,
      int iLeft,
      int iRight,
      int iTop,
      int iBottom,
      int iPaperSize,
      int iPrintScaling,
      bool bFreezeHeader)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets[strTabName];
        // 1 is landscape; any other value is portrait.
        if (iOrientation == 1)
          worksheet.PrinterSettings.Orientation = eOrientation.Landscape;
        else
          worksheet.PrinterSettings.Orientation = eOrientation.Portrait;
        // iPrintScaling 0 turns fitting off. 1 fits the sheet to one page wide with unlimited
        // pages down (FitToHeight 0), and 2 fits it to one page wide and one page tall.
        if (iPrintScaling != 0)
        {
          worksheet.PrinterSettings.FitToPage = true;
          worksheet.PrinterSettings.FitToWidth = 1;
        }
        else
        {
          worksheet.PrinterSettings.FitToPage = false;
          worksheet.PrinterSettings.FitToWidth = 0;
        }
        if (iPrintScaling == 2)
          worksheet.PrinterSettings.FitToHeight = 1;
        else
          worksheet.PrinterSettings.FitToHeight = 0;
        // A negative paper size becomes 0 before the cast to ePaperSize.
        if (iPaperSize < 0)
          iPaperSize = 0;
        worksheet.PrinterSettings.PaperSize = (ePaperSize) iPaperSize;
        // Margins arrive in hundredths, so 75 becomes 0.75.
        worksheet.PrinterSettings.LeftMargin = iLeft / 100.0M;
        worksheet.PrinterSettings.RightMargin = iRight / 100.0M;
        worksheet.PrinterSettings.TopMargin = iTop / 100.0M;
        worksheet.PrinterSettings.BottomMargin = iBottom / 100.0M;
        // With 3 header rows, rows 1:3 repeat on every printed page. With bFreezeHeader, panes
        // also freeze at row 4, column 1, so rows 1 to 3 stay in view.
        if (iHeaderRows > 0)
        {
          worksheet.PrinterSettings.RepeatRows = new ExcelAddress("1:" + iHeaderRows.ToString());
          if (bFreezeHeader)
            worksheet.View.FreezePanes(iHeaderRows + 1, 1);
        }
        // A negative end column means the last used column, and an end column of 0 means no print
        // area is set.
        if (iEndCol < 0)
          iEndCol = worksheet.Dimension.End.Column;
        if (iEndCol < 0)
          iEndCol = 0;
        int iEndRow = 0;
        // The end row comes from the used range. If reading it fails, it counts as 0 and no print
        // area is set.
        try
        {
          iEndRow = worksheet.Dimension.End.Row;
        }
        catch (Exception ex)
        {
          string message = ex.Message;
          iEndRow = 0;
        }
        if (iEndRow < 0)
          iEndRow = 0;
        if (iEndRow == 0 || iEndCol == 0)
          return;
        // The print area runs from A1 to the last used row and the chosen end column.
        worksheet.PrinterSettings.PrintArea = worksheet.Cells[1, 1, iEndRow, iEndCol];
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }

    /// <summary>
    /// Unlike most methods here, exceptions reach the caller, e.g. when CreateExcelFile has not run
    /// yet.
    /// </summary>
    public void SetFileProperties(
      string strTitle,
      string strAuthor,
      string strComment,
      string strCompany)
    {
      this.package.Workbook.Properties.Title = strTitle;
      this.package.Workbook.Properties.Author = strAuthor;
      this.package.Workbook.Properties.Comments = strComment;
      this.package.Workbook.Properties.Company = strCompany;
    }

    /// <summary>
    /// Creates the package for a file, adds one sheet and returns the sheet name actually used. The
    /// directory is made first; a failure there is shown, but the method goes on. With bOverwrite
    /// an existing file is deleted. Without it, the existing file is opened and the new sheet joins
    /// its sheets.
    /// </summary>
    public string CreateExcelFile(
      string strFileName,
      string strTabName,
      string strTypeSuffix,
      bool setBackColor,
      Color backColor,
      bool showGridlines,
      bool bOverwrite,
      bool includeTabNumber)
    {
      try
      {
        Directory.CreateDirectory(Path.GetDirectoryName(strFileName));
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
      FileInfo fileInfo = new FileInfo(strFileName);
      if (bOverwrite && fileInfo.Exists)
      {
        fileInfo.Delete();
        fileInfo = new FileInfo(strFileName);
      }
      this.package = new ExcelPackage(fileInfo);
      // count is the number of sheets already present. An empty tab name gives "Sheet" plus
      // count+1. With includeTabNumber, a given name gets that number as a prefix, e.g. "3-Sales"
      // when 2 sheets exist.
      int count = this.package.Workbook.Worksheets.Count;
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet" + (count + 1).ToString();
      else if (includeTabNumber)
        strTabName = (count + 1).ToString() + "-" + strTabName;
      // Name plus suffix is kept within 31 characters by cutting the tab name. A 30-character name
      // with a 2-character suffix is cut to 29.
      if (strTabName.Length + strTypeSuffix.Length > 31)
        strTabName = strTabName.Substring(0, 31 - strTypeSuffix.Length);
      string Name = strTabName + strTypeSuffix;
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets.Add(Name);
        if (setBackColor)
        {
          worksheet.Cells.Style.Fill.PatternType = ExcelFillStyle.Solid;
          worksheet.Cells.Style.Fill.BackgroundColor.SetColor(backColor);
        }
        worksheet.View.ShowGridLines = showGridlines;
        return Name;
      }
      catch (Exception ex)
      {
        // A duplicate name is retried once with the count prefix, cut to 31 characters, and a
        // failure of that retry is not caught here. Any other error is shown, and the intended
        // name is still returned although no sheet was added.
        if (ex.Message.Contains("worksheet with this name already exists"))
        {
          string str = (count + 1).ToString() + "-" + Name;
          if (str.Length > 31)
            str = str.Substring(0, 31);
          ExcelWorksheet worksheet = this.package.Workbook.Worksheets.Add(str);
          if (setBackColor)
          {
            worksheet.Cells.Style.Fill.PatternType = ExcelFillStyle.Solid;
            worksheet.Cells.Style.Fill.BackgroundColor.SetColor(backColor);
          }
          worksheet.View.ShowGridLines = showGridlines;
          return str;
        }
        MessageBox.Show(ex.Message, "Garviza");
        return Name;
      }
    }

    /// <summary>
    /// Adds the image file as a drawing named "1", placed at row index 1 and column index 2 with
    /// zero pixel offsets.
    /// </summary>
    public void WriteImage(string strTabName, string imagePath)
    {
      if (string.IsNullOrEmpty(strTabName))
        strTabName = "Sheet1";
      try
      {
        ExcelWorksheet worksheet = this.package.Workbook.Worksheets[strTabName];
        ExcelPicture excelPicture = worksheet.Drawings.AddPicture("1", new FileInfo(imagePath));
        excelPicture.SetPosition(1, 0, 2, 0);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Garviza");
      }
    }
  }
}
