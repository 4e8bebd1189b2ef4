// Stand-in for the Microsoft.Office.Interop.Excel enumerations GarvizaExcel names: only the
// members it uses.
namespace Microsoft.Office.Interop.Excel
{
  public enum XlFixedFormatType
  {
    xlTypePDF
  }

  public enum XlReferenceStyle
  {
    xlA1
  }
}
