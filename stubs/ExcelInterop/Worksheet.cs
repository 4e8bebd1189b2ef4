// Stand-in for Microsoft.Office.Interop.Excel.Worksheet over an EPPlus worksheet. Only the members
// GarvizaExcel calls.
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
  public class Worksheet
  {
    internal readonly ExcelWorksheet Sheet;

    internal Worksheet(ExcelWorksheet sheet)
    {
      this.Sheet = sheet;
    }

    public string Name => this.Sheet.Name;

    /// <summary>The rectangle of used cells; A1 on a sheet with none.</summary>
    public Range UsedRange
    {
      get
      {
        ExcelAddressBase used = this.Sheet.Dimension;
        return used == null ? new Range(this.Sheet, 1, 1, 1, 1) : new Range(this.Sheet, used.Start.Row, used.Start.Column, used.End.Row, used.End.Column);
      }
    }

    /// <summary>Every cell of the sheet; Cells[row, column] is one cell.</summary>
    public Range Cells => new Range(this.Sheet, 1, 1, ExcelPackage.MaxRows, ExcelPackage.MaxColumns);

    /// <summary>The smallest rectangle holding both addresses, e.g. "A1" and "C3:E10" give A1:E10.</summary>
    public Range get_Range(object Cell1, object Cell2)
    {
      ExcelAddress first = new ExcelAddress((string) Cell1);
      ExcelAddress second = new ExcelAddress((string) Cell2);
      return new Range(
        this.Sheet,
        System.Math.Min(first.Start.Row, second.Start.Row),
        System.Math.Min(first.Start.Column, second.Start.Column),
        System.Math.Max(first.End.Row, second.End.Row),
        System.Math.Max(first.End.Column, second.End.Column));
    }
  }
}
