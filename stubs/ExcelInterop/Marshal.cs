// Stands in for System.Runtime.InteropServices.Marshal.FinalReleaseComObject where GarvizaExcel
// releases its Excel objects: the stand-in's objects are plain .NET objects, which the runtime's
// call refuses. Real COM objects are still handed to the runtime.
namespace ExcelInterop
{
  public static class Marshal
  {
    public static int FinalReleaseComObject(object o)
    {
      // A stand-in object holds no COM reference; its workbook's file is let go by Close.
      if (!System.Runtime.InteropServices.Marshal.IsComObject(o))
        return 0;
      return System.Runtime.InteropServices.Marshal.FinalReleaseComObject(o);
    }
  }
}
