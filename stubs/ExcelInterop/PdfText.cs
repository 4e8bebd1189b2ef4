// Part of the Microsoft.Office.Interop.Excel stand-in: the PDF that Workbook.ExportAsFixedFormat
// writes. A plain listing of each sheet's cell text as displayed, in columns, in Courier on A4
// pages; each sheet starts a page headed by its name. No Excel page layout is reproduced.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
  internal static class PdfText
  {
    // 9 pt text on 11 pt lines between 40 pt margins of an A4 page (595 x 842 pt).
    private const int LinesPerPage = 69;
    private const int MaxCellChars = 40;
    private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

    internal static void Write(string fileName, IEnumerable<ExcelWorksheet> sheets)
    {
      List<List<string>> pages = new List<List<string>>();
      foreach (ExcelWorksheet sheet in sheets)
      {
        List<string> lines = SheetLines(sheet);
        for (int first = 0; first < lines.Count; first += LinesPerPage)
          pages.Add(lines.Skip(first).Take(LinesPerPage).ToList());
      }

      using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
      {
        List<long> offsets = new List<long>();
        WriteText(stream, "%PDF-1.4\n");
        // Objects 1 to 3 are the catalog, the page tree and the font; page n is object 4 + 2n and
        // its text object 5 + 2n.
        WriteObject(stream, offsets, "<< /Type /Catalog /Pages 2 0 R >>");
        string kids = string.Join(" ", pages.Select((page, n) => (4 + 2 * n).ToString() + " 0 R"));
        WriteObject(stream, offsets, "<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count.ToString() + " >>");
        WriteObject(stream, offsets, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
        for (int n = 0; n < pages.Count; ++n)
        {
          WriteObject(stream, offsets, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * n).ToString() + " 0 R >>");
          StringBuilder content = new StringBuilder("BT /F1 9 Tf 11 TL 40 793 Td\n");
          foreach (string line in pages[n])
            content.Append("(").Append(Escape(line)).Append(") Tj T*\n");
          content.Append("ET");
          WriteObject(stream, offsets, "<< /Length " + Latin1.GetByteCount(content.ToString()).ToString() + " >>\nstream\n" + content + "\nendstream");
        }
        long xref = stream.Position;
        StringBuilder table = new StringBuilder("xref\n0 " + (offsets.Count + 1).ToString() + "\n0000000000 65535 f \n");
        foreach (long offset in offsets)
          table.Append(offset.ToString("D10")).Append(" 00000 n \n");
        table.Append("trailer\n<< /Size " + (offsets.Count + 1).ToString() + " /Root 1 0 R >>\nstartxref\n" + xref.ToString() + "\n%%EOF\n");
        WriteText(stream, table.ToString());
      }
    }

    // The sheet's name, a blank line, then one line a row from A1 to the last used cell, each
    // column as wide as its widest text (at most MaxCellChars) and two spaces apart.
    private static List<string> SheetLines(ExcelWorksheet sheet)
    {
      List<string> lines = new List<string>() { sheet.Name, "" };
      if (sheet.Dimension == null)
        return lines;
      int rows = sheet.Dimension.End.Row;
      int cols = sheet.Dimension.End.Column;
      string[,] text = new string[rows + 1, cols + 1];
      int[] width = new int[cols + 1];
      for (int row = 1; row <= rows; ++row)
      {
        for (int col = 1; col <= cols; ++col)
        {
          string cell = sheet.Cells[row, col].Text ?? "";
          if (cell.Length > MaxCellChars)
            cell = cell.Substring(0, MaxCellChars);
          text[row, col] = cell;
          width[col] = System.Math.Max(width[col], cell.Length);
        }
      }
      for (int row = 1; row <= rows; ++row)
      {
        StringBuilder line = new StringBuilder();
        for (int col = 1; col <= cols; ++col)
          line.Append(text[row, col].PadRight(width[col] + 2));
        lines.Add(line.ToString().TrimEnd());
      }
      return lines;
    }

    private static string Escape(string line)
    {
      return line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ");
    }

    private static void WriteObject(Stream stream, List<long> offsets, string body)
    {
      offsets.Add(stream.Position);
      WriteText(stream, offsets.Count.ToString() + " 0 obj\n" + body + "\nendobj\n");
    }

    private static void WriteText(Stream stream, string text)
    {
      byte[] bytes = Latin1.GetBytes(text);
      stream.Write(bytes, 0, bytes.Length);
    }
  }
}
