// Stand-in for Microsoft.Office.Interop.Excel.Sheets: a workbook's worksheets, found by 1-based
// number or by name, or several at once by an array of names. Only the members GarvizaExcel calls.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
  public class Sheets
  {
    private readonly Workbook workbook;
    internal readonly List<Worksheet> List;

    internal Sheets(Workbook workbook, List<Worksheet> list)
    {
      this.workbook = workbook;
      this.List = list;
    }

    public int Count => this.List.Count;

    // Item is the default member, so Item[x] and this[x] are the same lookup (the indexers are
    // named otherwise only to leave the name Item to it).
    public Sheets Item => this;

    [IndexerName("Sheet")]
    public Worksheet this[object Index]
    {
      get
      {
        Worksheet worksheet = Index is int ? this.List.ElementAtOrDefault((int) Index - 1) : this.List.FirstOrDefault(sheet => string.Equals(sheet.Name, (string) Index, System.StringComparison.OrdinalIgnoreCase));
        if (worksheet == null)
          throw new COMException(string.Format("No sheet '{0}' in the workbook.", Index));
        return worksheet;
      }
    }

    [IndexerName("Sheet")]
    public Sheets this[string[] Names] => new Sheets(this.workbook, Names.Select(name => this[(object) name]).ToList());

    /// <summary>Makes these sheets the workbook's selection.</summary>
    public void Select(object Replace)
    {
      this.workbook.Selected = this.List;
    }
  }
}
