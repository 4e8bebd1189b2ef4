// Stand-in for Microsoft.Office.Interop.Excel.Workbook: an EPPlus package, closed without saving
// and exported to a plain PDF of its sheets' cell text. Only the members GarvizaExcel calls.
using System.Collections.Generic;
using System.Linq;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
  public class Workbook
  {
    private readonly Workbooks owner;
    internal readonly ExcelPackage Package;
    // The sheets last chosen by Sheets.Select; the export prints these, or every sheet if none.
    internal List<Worksheet> Selected;

    internal Workbook(Workbooks owner, ExcelPackage package)
    {
      this.owner = owner;
      this.Package = package;
      this.Worksheets = new Sheets(this, package.Workbook.Worksheets.Select(sheet => new Worksheet(sheet)).ToList());
    }

    public Sheets Worksheets { get; }

    public void Close(object SaveChanges, object Filename, object RouteWorkbook)
    {
      if (SaveChanges is bool && (bool) SaveChanges)
        this.Package.Save();
      this.Package.Dispose();
      this.owner.OpenWorkbooks.Remove(this);
    }

    /// <summary>
    /// Writes the selected sheets (all sheets if none were selected) to Filename as a PDF of
    /// their cell text, overwriting any file there. The other arguments change nothing.
    /// </summary>
    public void ExportAsFixedFormat(
      XlFixedFormatType Type,
      object Filename,
      object Quality,
      object IncludeDocProperties,
      object IgnorePrintAreas,
      object From,
      object To,
      object OpenAfterPublish,
      object FixedFormatExtClassPtr)
    {
      List<Worksheet> sheets = this.Selected ?? this.Worksheets.List;
      PdfText.Write((string) Filename, sheets.Select(sheet => sheet.Sheet));
    }
  }
}
