// Stand-in for Microsoft.Office.Interop.Excel.Application (Excel itself cannot be had here): a
// hidden "Excel" whose workbooks are opened through EPPlus. Only the members GarvizaExcel calls.
namespace Microsoft.Office.Interop.Excel
{
  public class Application
  {
    public Application()
    {
      this.Workbooks = new Workbooks();
    }

    // No window is ever shown; the flags are kept only as settings.
    public bool Visible { get; set; }

    public bool DisplayAlerts { get; set; }

    public Workbooks Workbooks { get; }

    /// <summary>Closes the workbooks still open, without saving, as Excel does when it quits.</summary>
    public void Quit()
    {
      foreach (Workbook workbook in this.Workbooks.OpenWorkbooks.ToArray())
        workbook.Close(false, null, null);
    }
  }
}
