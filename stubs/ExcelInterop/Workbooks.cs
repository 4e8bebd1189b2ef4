// Stand-in for Microsoft.Office.Interop.Excel.Workbooks: opens a workbook file through EPPlus.
// Only the members GarvizaExcel calls.
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
  public class Workbooks
  {
    internal readonly List<Workbook> OpenWorkbooks = new List<Workbook>();

    /// <summary>
    /// Opens Filename read for its cells. The other arguments are accepted as the callers pass them
    /// (all Type.Missing) and change nothing. Formulas are calculated on opening, as Excel does.
    /// </summary>
    public Workbook Open(
      string Filename,
      object UpdateLinks,
      object ReadOnly,
      object Format,
      object Password,
      object WriteResPassword,
      object IgnoreReadOnlyRecommended,
      object Origin,
      object Delimiter,
      object Editable,
      object Notify,
      object Converter,
      object AddToMru)
    {
      FileInfo file = new FileInfo(Filename);
      // EPPlus would start a new, empty workbook for a missing file; Excel reports it instead.
      if (!file.Exists)
        throw new COMException(string.Format("'{0}' could not be found.", Filename));
      ExcelPackage package = new ExcelPackage(file);
      package.Workbook.Calculate();
      Workbook workbook = new Workbook(this, package);
      this.OpenWorkbooks.Add(workbook);
      return workbook;
    }
  }
}
