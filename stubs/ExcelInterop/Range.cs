// Stand-in for Microsoft.Office.Interop.Excel.Range: a rectangle of an EPPlus worksheet. Only the
// members GarvizaExcel calls.
using System;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
  public class Range
  {
    private readonly ExcelWorksheet sheet;
    private readonly int fromRow;
    private readonly int fromCol;
    private readonly int toRow;
    private readonly int toCol;

    internal Range(ExcelWorksheet sheet, int fromRow, int fromCol, int toRow, int toCol)
    {
      this.sheet = sheet;
      this.fromRow = fromRow;
      this.fromCol = fromCol;
      this.toRow = toRow;
      this.toCol = toCol;
    }

    /// <summary>The cell at 1-based row and column within this range.</summary>
    public object this[object RowIndex, object ColumnIndex]
    {
      get
      {
        int row = this.fromRow + Convert.ToInt32(RowIndex) - 1;
        int col = this.fromCol + Convert.ToInt32(ColumnIndex) - 1;
        return new Range(this.sheet, row, col, row, col);
      }
    }

    /// <summary>
    /// The address in A1 style, e.g. "A1" or "C3:E10"; "$C$3:$E$10" unless RowAbsolute is false.
    /// </summary>
    public string get_Address(object RowAbsolute, object ColumnAbsolute, XlReferenceStyle ReferenceStyle, object External, object RelativeTo)
    {
      bool absolute = !(RowAbsolute is bool) || (bool) RowAbsolute;
      if (this.fromRow == this.toRow && this.fromCol == this.toCol)
        return ExcelCellBase.GetAddress(this.fromRow, this.fromCol, absolute);
      return ExcelCellBase.GetAddress(this.fromRow, this.fromCol, this.toRow, this.toCol, absolute);
    }

    /// <summary>
    /// A single cell's value, or for a larger range an array of the values indexed [row, column]
    /// from 1.
    /// </summary>
    public object Value2
    {
      get
      {
        if (this.fromRow == this.toRow && this.fromCol == this.toCol)
          return this.sheet.Cells[this.fromRow, this.fromCol].Value;
        int rows = this.toRow - this.fromRow + 1;
        int cols = this.toCol - this.fromCol + 1;
        Array values = Array.CreateInstance(typeof(object), new int[] { rows, cols }, new int[] { 1, 1 });
        for (int row = 1; row <= rows; ++row)
        {
          for (int col = 1; col <= cols; ++col)
            values.SetValue(this.sheet.Cells[this.fromRow + row - 1, this.fromCol + col - 1].Value, row, col);
        }
        return values;
      }
    }

    /// <summary>The first cell's text as displayed, with its number format applied.</summary>
    public object Text => this.sheet.Cells[this.fromRow, this.fromCol].Text;
  }
}
