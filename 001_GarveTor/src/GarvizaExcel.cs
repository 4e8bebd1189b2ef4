/*
 * Lists a workbook's sheet names, exports a workbook to PDF, and loads one sheet's displayed cell
 * text into a DataSet, all by driving Excel through COM automation. Each public method starts its
 * own hidden Excel application, opens the workbook, does its work, and then in a finally block
 * closes the workbook without saving and quits Excel. It releases the COM objects it holds, the
 * inner ones before the outer ones, and then forces two garbage collections around a wait for
 * finalizers. No state is kept between calls, so the methods can be called in any order. Most
 * errors are caught and shown in a message box instead of being thrown.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
// The Excel objects here are the stand-in's (stubs/ExcelInterop), released through it.
using Marshal = ExcelInterop.Marshal;

namespace GarveTor
{
    /// <summary>
    /// Has no instance fields: every method creates and tears down its own Excel instance, so one
    /// object can serve any number of calls.
    /// </summary>
    public class GarvizaExcel
    {
        /// <summary>
        /// Script for Excel manipulation from .Net (needs an Interop reference)
        /// </summary>

        /// <summary>
        /// Shell
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern int ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

        /// <summary>
        /// Read Exel File Tabs
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public string ReadExcelFileTabs(string strFileName)
        {
            // Collects each sheet name followed by ";", so sheets "Data" and "Summary" give
            // "Data;Summary;" with a trailing separator. It stays empty if the open fails or the
            // workbook has no sheets.
            string sTab = "";

            // The outer try catches anything thrown by the cleanup itself, such as a failing Close
            // or Quit inside the finally below.
            try
            {
                // These are declared before the inner try so the finally can release exactly those
                // objects that were created before any failure.
                Microsoft.Office.Interop.Excel.Application appXL = null;
                Microsoft.Office.Interop.Excel.Workbooks wbXL = null;
                Microsoft.Office.Interop.Excel.Sheets wsXL = null;
                Microsoft.Office.Interop.Excel.Workbook newWorkBook = null;

                try
                {
                    appXL = new Microsoft.Office.Interop.Excel.Application();
                    appXL.Visible = false;
                    // The Workbooks collection is held in its own variable so it can be released
                    // explicitly in the finally, instead of being an unnamed temporary from a
                    // chained call.
                    wbXL = appXL.Workbooks;

                    newWorkBook = wbXL.Open(strFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    if (newWorkBook != null)
                    {
                        wsXL = newWorkBook.Worksheets;
                        int iWorkSheets = 0;

                        if (wsXL != null)
                        {
                            iWorkSheets = wsXL.Count;
                        }

                        if (iWorkSheets > 0)
                        {
                            Microsoft.Office.Interop.Excel.Worksheet wsSheet = null;

                            // Excel collections are 1-based, so the loop runs iIndex from 0 to
                            // Count-1 and reads items 1 to Count.
                            for (int iIndex = 0; iIndex < iWorkSheets; iIndex++)
                            {
                                wsSheet = wsXL.Item[iIndex + 1];

                                if (wsSheet != null)
                                {
                                    sTab += wsSheet.Name;
                                    sTab += ";";
                                    // Each sheet is released as soon as its name is read, so no
                                    // sheet reference outlives the loop.
                                    Marshal.FinalReleaseComObject(wsSheet);
                                }
                                wsSheet = null;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Garviza");
                }
                finally
                {
                    if (wsXL != null)
                    {
                        Marshal.FinalReleaseComObject(wsXL);
                    }
                    wsXL = null;

                    if (newWorkBook != null)
                    {
                        // Passing false to Close discards any changes, so no save prompt can block
                        // the hidden instance.
                        newWorkBook.Close(false, Type.Missing, Type.Missing);
                        Marshal.FinalReleaseComObject(newWorkBook);
                    }
                    newWorkBook = null;

                    if (wbXL != null)
                    {
                        Marshal.FinalReleaseComObject(wbXL);
                    }
                    wbXL = null;

                    if (appXL != null)
                    {
                        appXL.Visible = true;
                        appXL.Quit();
                        Marshal.FinalReleaseComObject(appXL);
                    }
                    // The locals are cleared before the collect, wait-for-finalizers, collect
                    // sequence, so that any wrappers not released explicitly can be finalized and
                    // Excel can exit.
                    appXL = null;

                    //Force garbage collection
                    GC.Collect();

                    // Wait for all finalizers to complete before continuing
                    GC.WaitForPendingFinalizers();

                    //Force garbage collection
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Garviza");
            }

            // If an error occurs partway through the loop, the names read so far are still
            // returned.
            return sTab;
        }

        /// <summary>
        /// Opens strTempFileName and exports it as a PDF to strFileName. The result is true unless
        /// the output file is locked or Excel raises an error. A failure to create the directory
        /// only shows a message and leaves the result true.
        /// </summary>
        public bool SaveAsPDF(string strFileName, string strTempFileName, int iOrientation, int iHeaderRows, int iFooterRows)
        {
            bool bReturnCode = true;
            
            Microsoft.Office.Interop.Excel.Application appXL = null;
            Microsoft.Office.Interop.Excel.Workbooks wbXL = null;
            Microsoft.Office.Interop.Excel.Sheets wsXL = null;
            Microsoft.Office.Interop.Excel.Workbook newWorkBook = null;

            try
            {
                // CreateDirectory does nothing if the folder exists. A bare file name gives an
                // empty directory name, which CreateDirectory rejects; that error is shown and the
                // export still goes ahead.
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(strFileName));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Garviza");
            }

            
            try
            {
                appXL = new Microsoft.Office.Interop.Excel.Application();
                appXL.Visible = false;
                // Turning off alerts stops Excel from raising dialogs, such as overwrite
                // confirmations, that would wait forever in a hidden instance.
                appXL.DisplayAlerts = false;
                wbXL = appXL.Workbooks;

                newWorkBook = wbXL.Open(strTempFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                wsXL = newWorkBook.Worksheets;

                int iWorkSheets = 0;

                if (wsXL != null)
                {
                    iWorkSheets = wsXL.Count;
                }

                if (iWorkSheets > 0)
                {
                    // The array is sized to the sheet count and filled in order, one name for each
                    // non-null sheet returned by the loop.
                    string[] sheetNameIndex = new string[iWorkSheets];

                    int iNameSheetNameIndex = 0;

                    Microsoft.Office.Interop.Excel.Worksheet wsSheet = null;

                    for (int iIndex = 0; iIndex < iWorkSheets; iIndex++)
                    {
                        wsSheet = wsXL.Item[iIndex + 1];

                        if (wsSheet != null)
                        {
                            sheetNameIndex[iNameSheetNameIndex++] = wsSheet.Name;
                            Marshal.FinalReleaseComObject(wsSheet);
                        }
                        wsSheet = null;
                    }

                    // Indexing Sheets with an array of names returns one Sheets object that groups
                    // them all, and Select selects every sheet at once.
                    Microsoft.Office.Interop.Excel.Sheets xlSheets = wsXL[sheetNameIndex];
                    if (xlSheets != null)
                    {
                        xlSheets.Select(Type.Missing);
                    }

                    // Test the output file first to make sure no one has it open.
                    // The export just overwrites!
                    bool bStillSafe = true;
                    // The output file is opened with FileShare.None only if it exists. If another
                    // process has it open, Open throws an IOException, the export is skipped and
                    // false is returned. A file that does not exist yet passes this check.
                    System.IO.FileStream fs = null;
                    try
                    {
                        System.IO.FileInfo file = new System.IO.FileInfo(strFileName);
                        if (file.Exists)
                        {
                            fs = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
                        }
                    }
                    catch (System.IO.IOException ioex)
                    {
                        MessageBox.Show(string.Format("{0}", ioex.Message),"Garviza");
                        bStillSafe = bReturnCode = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("{0}",ex.Message), "Garviza");
                        bStillSafe = bReturnCode = false;
                    }
                    finally //ensure filestream is disposed
                    {
                        // The stream is closed straight away so that this exclusive lock is gone
                        // before Excel writes to the same path.
                        if (fs != null)
                        {
                            fs.Close();
                        }
                    }

                    if (bStillSafe)
                    {
                        // In order, the arguments are the PDF type, the target path, the default
                        // quality, document properties included, print areas respected, no From or
                        // To limits, and no opening of the PDF afterwards.
                        newWorkBook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, strFileName, Type.Missing, true, false, Type.Missing, Type.Missing, false, Type.Missing);
                    }

                    if (xlSheets != null)
                    {
                        // The grouped selection is released here, inside the try, because the
                        // finally only knows about the four outer objects.
                        Marshal.FinalReleaseComObject(xlSheets);
                    }
                    xlSheets = null;
                }
            }
            catch (Exception ex)
            {
                // Any Excel failure, such as a temp file that cannot be opened, is reported with
                // an "Error is" prefix and makes the method return false.
                MessageBox.Show(string.Format("Error is {0}",ex.Message), "Garviza");
                bReturnCode = false;
            }
            finally
            {
                if (wsXL != null)
                {
                    Marshal.FinalReleaseComObject(wsXL);
                }
                wsXL = null;

                if (newWorkBook != null)
                {
                    newWorkBook.Close(false, Type.Missing, Type.Missing);
                    Marshal.FinalReleaseComObject(newWorkBook);
                }
                newWorkBook = null;

                if (wbXL != null)
                {
                    Marshal.FinalReleaseComObject(wbXL);
                }
                wbXL = null;

                if (appXL != null)
                {
                    appXL.Visible = true;
                    appXL.Quit();
                    Marshal.FinalReleaseComObject(appXL);
                }
                appXL = null;

                //Force garbage collection
                GC.Collect();

                // Wait for all finalizers to complete before continuing
                GC.WaitForPendingFinalizers();

                //Force garbage collection
                GC.Collect();
            }

            return (bReturnCode);
        }

        /// <summary>
        /// Read an EXcel file and return as Tab
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="strSheetName"></param>
        /// <returns></returns>
        public DataSet ReadExcelFile(string strFileName, string strSheetName)
        {
            // The DataSet is returned whatever happens. If the read fails before the table is
            // added, it has no tables.
            DataSet tabReturn = new DataSet();
            try
            {
                Microsoft.Office.Interop.Excel.Application appXL = null;
                Microsoft.Office.Interop.Excel.Workbooks wbXL = null;
                Microsoft.Office.Interop.Excel.Sheets wsXL = null;
                Microsoft.Office.Interop.Excel.Workbook newWorkBook = null;
                Microsoft.Office.Interop.Excel.Worksheet newWorkSheet = null;
                Microsoft.Office.Interop.Excel.Range allSheet = null;

                try
                {
                    appXL = new Microsoft.Office.Interop.Excel.Application();
                    appXL.Visible = false;
                    wbXL = appXL.Workbooks;

                    newWorkBook = wbXL.Open(strFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    // An empty strSheetName selects sheet 1. Any other value is looked up by name,
                    // and a name not in the workbook throws, which the catch below reports.
                    wsXL = newWorkBook.Worksheets;

                    // Get the Sheet Name to Import
                    if (strSheetName == "")
                    {
                        newWorkSheet = wsXL.Item[1];
                    }
                    else
                    {
                        newWorkSheet = wsXL.Item[strSheetName];
                    }

                    // Get the data from all cells.
                    allSheet = newWorkSheet.UsedRange;

                    // Passing false, false yields an address without "$" signs, for example
                    // "B3:D10" when the used cells begin at B3. Building the range from A1 to that
                    // address widens it to A1:D10, so array indices match the sheet's row and
                    // column numbers.
                    string sRange = allSheet.get_Address(false, false, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                    allSheet = newWorkSheet.get_Range("A1", sRange);

                    // Create an array of values in the cells.
                    object[,] cellValues = (object[,])allSheet.Value2;

                    // Value2 is a 1-based two-dimensional array. GetLength(0) is the row count and
                    // GetLength(1) the column count, so A1:D10 gives 10 rows by 4 columns. The raw
                    // values only set the table's shape; the text comes from each cell below.
                    if (cellValues != null)
                    {
                        // The table has an Int32 column named read_ignore followed by one string
                        // column per Excel column, named by number. Four columns give read_ignore,
                        // "1", "2", "3", "4".
                        DataTable tabImport = new DataTable("ImportFile");

                        // We need a column to mark things to ignore
                        Console.Write('\t');
                        DataColumn column;
                        column = new DataColumn();
                        column.DataType = System.Type.GetType("System.Int32");
                        column.ColumnName = "read_ignore";
                        column.ReadOnly = false;
                        column.Unique = false;

                        // Add the Column to the DataColumnCollection.
                        tabImport.Columns.Add(column);

                        // Column names are the 1-based Excel column numbers as text, so callers
                        // address data by number, not by letter.
                        for (int iColumnIndex = 1; iColumnIndex <= cellValues.GetLength(1); iColumnIndex++)
                        {
                            column = new DataColumn();
                            column.DataType = System.Type.GetType("System.String");
                            column.ColumnName = string.Format("{0}", iColumnIndex);
                            column.ReadOnly = false;
                            column.Unique = false;
                            
                            // Add the Column to the DataColumnCollection.
                            tabImport.Columns.Add(column);
                        }

                        // Add to dataset early otherwise the row field types are not established
                        tabReturn.Tables.Add(tabImport);

                        for (int iRowIndex = 1; iRowIndex <= cellValues.GetLength(0); iRowIndex++)
                        {
                            DataRow row;
                            row = tabImport.NewRow();

                            // Every imported row starts with read_ignore set to 0.
                            row["read_ignore"] = 0;

                            for (int iColumnIndex = 1; iColumnIndex <= cellValues.GetLength(1); iColumnIndex++)
                            {
                                string sString = "";
                                try
                                {
                                    // Text returns the cell's displayed, formatted string, such as
                                    // a date as it appears on screen, not the raw value held in
                                    // Value2. Each cell costs one COM round trip.
                                    Microsoft.Office.Interop.Excel.Range curCell = (Microsoft.Office.Interop.Excel.Range)newWorkSheet.Cells[iRowIndex, iColumnIndex];
                                    sString = curCell.Text.ToString();

                                }
                                catch (Exception ex)
                                {
                                    // A cell that cannot be read is skipped silently. The finally
                                    // then stores an empty string, so every column of the row
                                    // still receives a value.
                                    string sTemp = ex.Message;
                                }
                                finally
                                {
                                    row[string.Format("{0}", iColumnIndex)] = sString;
                                }
                            }
                            // One row is added per sheet row, including blank rows inside the
                            // range, so A1:D10 always produces 10 rows.
                            tabImport.Rows.Add(row);

                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Garviza");
                }
                finally
                {
                    // Release runs from the innermost object outward: range, worksheet, sheets,
                    // workbook, workbooks, and last the application.
                    if (allSheet != null)
                    {
                        Marshal.FinalReleaseComObject(allSheet);
                    }
                    allSheet = null;

                    if (newWorkSheet != null)
                    {
                        Marshal.FinalReleaseComObject(newWorkSheet);
                    }
                    newWorkSheet = null;

                    if (wsXL != null)
                    {
                        Marshal.FinalReleaseComObject(wsXL);
                    }
                    wsXL = null;

                    if (newWorkBook != null)
                    {
                        newWorkBook.Close(false, Type.Missing, Type.Missing);
                        Marshal.FinalReleaseComObject(newWorkBook);
                    }
                    newWorkBook = null;

                    if (wbXL != null)
                    {
                        Marshal.FinalReleaseComObject(wbXL);
                    }
                    wbXL = null;

                    if (appXL != null)
                    {
                        appXL.Visible = true;
                        appXL.Quit();
                        Marshal.FinalReleaseComObject(appXL);
                    }
                    appXL = null;

                    //Force garbage collection
                    GC.Collect();

                    // Wait for all finalizers to complete before continuing
                    GC.WaitForPendingFinalizers();

                    //Force garbage collection
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Garviza");
            }

            // Returns the DataSet holding the "ImportFile" table when the read succeeds, or an
            // empty DataSet otherwise.
            return (tabReturn);
        }
    }
}
