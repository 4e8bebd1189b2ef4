/*
 * Moves report, line and column definitions between DataSets and a SQLite file. Export copies a
 * template database from beside the executable to the chosen path and inserts the caller's DataSet
 * rows into its *_export tables, while the Get and Read methods query such a file back into new
 * DataSets. Every path first calls SetConnection, which replaces the one static connection shared
 * by all instances and static helpers, opens it and reads the file's version value into dPRXFVer.
 * The query builders compare dPRXFVer with fixed thresholds to pick either a real column or a
 * literal default under the same alias, so the returned tables keep one shape across file
 * versions. Segment tables and columns come in eleven numbered variants, 00 through 10, and errors
 * are shown in message boxes rather than thrown.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace ProsperoExporter
{
    /// <summary>
    /// Instances hold no state of their own. Every method works through the static fields below, so
    /// separate instances, and the static Execute helpers, share one connection and one version
    /// value. A call on one instance replaces the connection another instance was using.
    /// </summary>
    public class ProsperoDefExporter
    {
        /// <summary>
        /// This is the only connection the class uses. SetConnection disposes the previous one
        /// before creating a new one. ExecuteNonQuery, Execute and the export close it, but the Get
        /// and Read methods leave it open until the next SetConnection call replaces it.
        /// </summary>
        static System.Data.SQLite.SQLiteConnection sql_con;
        /// <summary>
        /// Reassigned by ExecuteNonQuery and Execute on every call; only ExecuteNonQuery actually
        /// runs it.
        /// </summary>
        static System.Data.SQLite.SQLiteCommand sql_cmd;
        /// <summary>
        /// Rebuilt by Execute for each query, bound to whatever connection SetConnection last
        /// created.
        /// </summary>
        static System.Data.SQLite.SQLiteDataAdapter sql_adapter;
        /// <summary>
        /// Execute resets this DataSet before each fill, so it only ever holds the result of the
        /// most recent Execute call.
        /// </summary>
        static DataSet DS = new DataSet();
        /// <summary>
        /// Execute points this at the first table of DS and returns it, so every caller of Execute
        /// receives this same field's current object.
        /// </summary>
        static DataTable DT = new DataTable();
        /// <summary>
        /// Version value from the first row and first column of the file's version table. The Get
        /// methods compare it with decimal literals such as 2.00003m to decide whether a column
        /// exists in the file or must be replaced by a literal default. Because it is static and
        /// only assigned on a successful read, a failed read leaves the value from the previously
        /// opened file in place.
        /// </summary>
        static decimal dPRXFVer;

        /// <summary>
        /// Creates and opens a connection to strFileName and reads its version. It must run before
        /// any query on a new file, because the Get methods build their SQL from the dPRXFVer it
        /// sets. Any failure is shown in a message box and swallowed, so callers continue with
        /// whatever state the connection reached.
        /// </summary>
        static void SetConnection(string strFileName)
        {
            // Dispose the connection left by an earlier call before replacing the reference, so
            // each file switch releases the previous handle.
            if (sql_con != null)
                sql_con.Dispose();
            // The file name is concatenated directly into the connection string. Only the object
            // is built here; nothing touches the file until Open below.
            sql_con = new SQLiteConnection("Data Source=" + strFileName + ";Version=3;New=False;Compress=True;", true);
            try
            {
                // A freshly constructed connection is always closed at this point, so this branch
                // always opens it.
                if (sql_con.State != ConnectionState.Open)
                    sql_con.Open();
                System.Data.SQLite.SQLiteCommand cmd;
                System.Data.SQLite.SQLiteDataReader dr;
                // The version table is read with select *; only the value in the first column of
                // the first row is used.
                cmd = new System.Data.SQLite.SQLiteCommand("select * from version", sql_con);
                dr = cmd.ExecuteReader();
                DataSet ds = new DataSet();
                DataTable dt = new DataTable("Ver");
                // Load drains the reader into the table named "Ver", which is the name the check
                // below compares against.
                dt.Load(dr);
                ds.Tables.Add(dt);
                // Rows[0] throws IndexOutOfRangeException when the version table is empty. The
                // cast is an unboxing cast, so it succeeds only if the provider returns a boxed
                // decimal; a double or long value throws InvalidCastException. Either way the
                // catch below shows the message and dPRXFVer keeps its old value.
                if(ds.Tables[0].TableName=="Ver")
                    dPRXFVer =(decimal) ds.Tables[0].Rows[0][0];
            }
            catch (Exception ex)
            {
                // The error is shown, not rethrown. A failed Open leaves sql_con closed, which the
                // Open checks in ExecuteNonQuery and Execute then retry.
                MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs one statement that returns no rows against strFileName, then closes the connection.
        /// The sql text is executed exactly as given, with no parameters.
        /// </summary>
        public static void ExecuteNonQuery(string strFileName, string sql)
        {
            // Opens the file and refreshes dPRXFVer. Any error inside is already shown and
            // swallowed there.
            SetConnection(strFileName);

            // Retries the open only when SetConnection failed to open. A second failure here is
            // not caught and propagates to the caller.
            if (sql_con.State != ConnectionState.Open)
                sql_con.Open();

            // The command has no Transaction assigned, so the statement runs on its own unless SQL
            // in the text itself starts one.
            sql_cmd = sql_con.CreateCommand();
            sql_cmd.CommandText = sql;
            sql_cmd.ExecuteNonQuery();
            // Close runs only after the statement succeeds. If ExecuteNonQuery throws, the
            // connection stays open until the next SetConnection disposes it.
            sql_con.Close();
        }


        /// <summary>
        /// Runs a query against strFileName and returns its first result table. The table is the
        /// static DT, so the next Execute call resets the DataSet it belongs to and reassigns DT.
        /// </summary>
        public static DataTable Execute(string strFileName, string sql)
        {
            // Refreshes the connection and the version value, exactly as ExecuteNonQuery does.
            SetConnection(strFileName);

            // Retries the open when SetConnection's attempt failed; an exception here is not
            // caught.
            if (sql_con.State != ConnectionState.Open)
                sql_con.Open();

            sql_cmd = sql_con.CreateCommand();

            // The adapter owns its own select command built from sql; the sql_cmd created just
            // above is not used by this method.
            sql_adapter = new SQLiteDataAdapter(sql, sql_con);
            // Clear the dataset so it grabs fresh values from the DB
            DS.Reset();
            // Fill the dataset with the values retrieved from the SQL DB
            sql_adapter.Fill(DS);
            // Retrieve the first table from the Dataset
            DT = DS.Tables[0];
            // Closed after the fill, so the returned table is detached from any open connection.
            sql_con.Close();
            // Tables[0] on an empty DS would have thrown before this point, so the method returns
            // only after a query produced at least one result set.
            return DT;
        }
        /// <summary>
        /// Writes dExport into a new export file at strFileName built from template.prxf. It
        /// returns 0 only when deleting an existing file throws IOException. Every other outcome
        /// returns -1: success, the user declining to overwrite, and errors caught by the outer
        /// handler. Callers cannot tell success from those other cases by the return value alone.
        /// </summary>
        public int ExportProsperoDefinitions(string strFileName, DataSet dExport)
        {
            try {
 
            // Stays true unless the user declines to overwrite an existing file; it gates all
            // copying and writing below.
            bool bContinue = true;
            string str;

            // No prompt appears for a new path; the flow goes straight to copying the template.
            if (File.Exists(strFileName))
            {
                // Only a Yes answer proceeds. No and Cancel both fall into the else branch and
                // leave the existing file untouched.
                if (MessageBox.Show("A file with that name already exists. Are you sure you want to overwrite this file?",
                    "Prospero",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                        { 
                            try
                            {
                                // The existing file must be removed first because File.Copy
                                // without the overwrite flag throws when the target exists.
                                File.Delete(strFileName);
                            }
                            catch (IOException ioex)
                            {
                                // Only IOException is handled here. Other exceptions from Delete,
                                // such as UnauthorizedAccessException, reach the outer catch,
                                // which shows its SQLite-worded message and returns -1.
                                MessageBox.Show(ioex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // The only path that returns 0; the template is never copied in
                                // this case.
                                return 0;
                            }
                        }
                else
                        
                    {
                        // Declining skips the whole export, and the method falls through to return
                        // -1 with no message.
                        bContinue = false;
                    }
            }

            if (bContinue)
            {
               

                // CodeBase is a URI string for the assembly location. Wrapping it in Uri and
                // taking LocalPath converts it to a file-system path, and GetDirectoryName strips
                // the file name, leaving the folder that holds the running assembly.
                string curDir = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath).ToString();

                // The template must sit in that same folder. Its schema supplies every *_export
                // table the adapters below write into.
                string strTemplate = Path.Combine(curDir, "template.prxf");

                // A missing template or an unwritable target throws here. That exception is caught
                // only by the outer handler, so no connection has been opened yet.
                File.Copy(strTemplate, strFileName);



                // Connects to the freshly copied file, which also reads the template's own version
                // value into dPRXFVer.
                SetConnection(strFileName);

                // Reopens only if SetConnection's open failed. If this throws, the outer catch
                // handles it.
                if (sql_con.State != ConnectionState.Open)
                    sql_con.Open();
                // SQLite transactions belong to the connection, so the adapter inserts below, all
                // on sql_con, run inside this one transaction. Disposing it without Commit rolls
                // back. Every per-table block catches its own exceptions, so Commit is reached
                // even when some tables fail, keeping the tables that succeeded.
                using (System.Data.SQLite.SQLiteTransaction sql_trans = sql_con.BeginTransaction())
                {
                    // The select only gives the adapter and command builder the target table's
                    // schema; it does not read data into dExport.
                    str = "select * from reports_export";
                    try
                    {
                        // The DataSet name and the SQL table name differ: ReportList goes to
                        // reports_export. Tables[name] returns null when dExport has no such
                        // table, and the resulting NullReferenceException is swallowed below, so a
                        // missing table is skipped without a message. An empty table is skipped by
                        // the count test.
                        if (dExport.Tables["ReportList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                // The builder derives INSERT, UPDATE and DELETE commands from the
                                // select's schema when Update needs them. Without it, Update has
                                // no insert command and throws for rows marked as added.
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    // Update writes rows according to their RowState. Only rows in
                                    // the Added state become INSERTs; rows that are Unchanged, for
                                    // example after AcceptChanges, are not written. Columns are
                                    // matched to the target table by name.
                                    da.Update(dExport.Tables["ReportList"]);
                                }
                            }
                        }
                    }
                    catch (System.NullReferenceException ex)
                    {
                        // Swallows the missing-table case described above. The message is stored
                        // and never used, so the export continues with the next table.
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure, such as a column or constraint mismatch, is shown.
                        // The loop then continues, and the transaction is still committed with
                        // whatever the other tables wrote.
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Same pattern for report headers: DataSet table ReportHeaderList goes to
                    // report_headers_export, skipped when missing or empty.
                    str = "select * from report_headers_export";
                    try
                    {
                        if (dExport.Tables["ReportHeaderList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["ReportHeaderList"]);
                                }
                            }
                        }
                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Report footers: ReportFooterList goes to report_footers_export.
                    str = "select * from report_footers_export";
                    try
                    {
                        if (dExport.Tables["ReportFooterList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["ReportFooterList"]);
                                }
                            }
                        }
                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Report overrides: ReportOverrides goes to report_override_export. Older
                    // files read by GetReportDefinition produce no ReportOverrides table, and that
                    // case falls into the swallowed null path.
                    str = "select * from report_override_export";
                    try
                    {
                        if (dExport.Tables["ReportOverrides"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["ReportOverrides"]);
                                }
                            }
                        }
                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                    // Line set headers: LineDefList goes to line_definitions_export.
                    str = "select * from line_definitions_export";
                    try
                    {
                        if (dExport.Tables["LineDefList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["LineDefList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                    // Individual lines: LinesList goes to lines_export. In ReadImportDefinitions,
                    // the table named LinesList is filled from line_definitions_export instead, so
                    // the two methods use that name for different tables.
                    str = "select * from lines_export";
                    try
                    {
                        if (dExport.Tables["LinesList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["LinesList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                    // Line calculations: LineCalcsList goes to line_calcs_export.
                    str = "select * from line_calcs_export";
                    try
                    {
                        if (dExport.Tables["LineCalcsList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["LineCalcsList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Column set headers: ColumnsDefList goes to column_definitions_export.
                    str = "select * from column_definitions_export";
                    try
                    {
                        if (dExport.Tables["ColumnsDefList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["ColumnsDefList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Individual columns: ColumnsList goes to columns_export.
                    // ReadImportDefinitions fills its own ColumnsList from
                    // column_definitions_export.
                    str = "select * from columns_export";
                    try
                    {
                        if (dExport.Tables["ColumnsList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["ColumnsList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                    // Column header rows: ColumnHeadersList goes to column_headers_export.
                    str = "select * from column_headers_export";
                    try
                    {
                        if (dExport.Tables["ColumnHeadersList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["ColumnHeadersList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Entities: EntitiesList goes to entities_export. The Get methods join on
                    // entity_id, but none of them reads this table directly.
                    str = "select * from entities_export";
                    try
                    {
                        if (dExport.Tables["EntitiesList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["EntitiesList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // GL years: GLYearList goes to gl_year_export.
                    str = "select * from gl_year_export";
                    try
                    {
                        if (dExport.Tables["GLYearList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["GLYearList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // GL calendar: GLCalendarList goes to gl_calendar_export.
                    str = "select * from gl_calendar_export";
                    try
                    {
                        if (dExport.Tables["GLCalendarList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["GLCalendarList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Number formats: NumberFormatsList goes to number_formats_export. Column and
                    // line readers later join on its format_id to return format_name.
                    str = "select * from number_formats_export";
                    try
                    {
                        if (dExport.Tables["NumberFormatsList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["NumberFormatsList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Book codes: BookCodesList goes to book_codes_export. The readers join it on
                    // book_code_id to return its label as book_code.
                    str = "select * from book_codes_export";
                    try
                    {
                        if (dExport.Tables["BookCodesList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["BookCodesList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Segment definitions: SegmentDefList goes to segments_export. GetSegmentDef
                    // and GetSegmentDefinition read only rows with active=1 back from it.
                    str = "select * from segments_export";
                    try
                    {
                        if (dExport.Tables["SegmentDefList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["SegmentDefList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Summary tree nodes: SummaryList goes to raw_tree_summary_export. Every
                    // segment join in the readers unions this table with the numbered segment
                    // tables.
                    str = "select * from raw_tree_summary_export";
                    try
                    {
                        if (dExport.Tables["SummaryList"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["SummaryList"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Here alone the DataSet table name is the SQL table name itself,
                    // transaction_attr_export. GetColumnDefinition joins it to return detail_name.
                    str = "select * from transaction_attr_export";
                    try
                    {
                        if (dExport.Tables["transaction_attr_export"].Rows.Count > 0)
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Update(dExport.Tables["transaction_attr_export"]);
                                }
                            }
                        }

                    }
                    catch (System.NullReferenceException ex)
                    {
                        string stram = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // 11/21/23 - code 0-10 options
                    for (Int16 i = 0; i < 11; i++)
                    {
                        // Each pass, with i from 0 through 10, writes five numbered tables. The
                        // SQL name pads indexes below 10 with a zero: i=4 yields "select * from
                        // segment04_export", and i=10 yields "select * from segment10_export".
                        str = "select * from segment";

                        if (i < 10)
                            str += "0";

                        str += i.ToString();
                        str += "_export";

                        try
                        {
                            // The DataSet key is the same padded name without the "_export"
                            // suffix, so i=4 looks up dExport.Tables["segment04"].
                            string segTable = "segment";

                            if (i < 10)
                                segTable += "0";

                            segTable += i.ToString();

                            // Here the adapter is created before the row-count test, unlike the
                            // fixed tables above. A missing key still throws
                            // NullReferenceException inside the using block, and it is swallowed
                            // below.
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                if (dExport.Tables[segTable].Rows.Count > 0)
                                {

                                    using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                    {
                                        da.Update(dExport.Tables[segTable]);
                                    }
                                }
                            }

                        }
                        catch (System.NullReferenceException ex)
                        {
                            string stram = ex.Message;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Second numbered table: segment_detailNN from DataSet key
                        // segment_detailNN, with the same padding. For example, i=7 writes
                        // segment_detail07 to segment_detail07_export.
                        str = "select * from segment_detail";

                        if (i < 10)
                            str += "0";

                        str += i.ToString();
                        str += "_export";
                        try
                        {
                            string segTable = "segment_detail";

                            if (i < 10)
                                segTable += "0";

                            segTable += i.ToString();
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                if (dExport.Tables[segTable].Rows.Count > 0)
                                {
                                    using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                    {
                                        da.Update(dExport.Tables[segTable]);
                                    }
                                }
                            }
                        }
                        catch (System.NullReferenceException ex)
                        {
                            string stram = ex.Message;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Third: raw_treesNN, the parent/child links that GetTreeItems later reads
                        // for one segment.
                        str = "select * from raw_trees";

                        if (i < 10)
                            str += "0";

                        str += i.ToString();
                        str += "_export";
                        try
                        {
                            string segTable = "raw_trees";

                            if (i < 10)
                                segTable += "0";

                            segTable += i.ToString();
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                if (dExport.Tables[segTable].Rows.Count > 0)
                                {
                                    using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                    {
                                        da.Update(dExport.Tables[segTable]);
                                    }
                                }
                            }
                        }
                        catch (System.NullReferenceException ex)
                        {
                            string stram = ex.Message;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Fourth: raw_tree_rangeNN, read back by GetTreeItems as RangeItems.
                        str = "select * from raw_tree_range";

                        if (i < 10)
                            str += "0";

                        str += i.ToString();
                        str += "_export";
                        try
                        {
                            string segTable = "raw_tree_range";

                            if (i < 10)
                                segTable += "0";

                            segTable += i.ToString();
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                if (dExport.Tables[segTable].Rows.Count > 0)
                                {
                                    using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                    {
                                        da.Update(dExport.Tables[segTable]);
                                    }
                                }
                            }
                        }
                        catch (System.NullReferenceException ex)
                        {
                            string stram = ex.Message;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Fifth: raw_tree_exceptionsNN, read back by GetTreeItems as
                        // ExceptionItems.
                        str = "select * from raw_tree_exceptions";

                        if (i < 10)
                            str += "0";

                        str += i.ToString();
                        str += "_export";
                        try
                        {
                            string segTable = "raw_tree_exceptions";

                            if (i < 10)
                                segTable += "0";

                            segTable += i.ToString();
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str, sql_con))
                            {
                                if (dExport.Tables[segTable].Rows.Count > 0)
                                {


                                    using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                    {
                                        da.Update(dExport.Tables[segTable]);
                                    }
                                }
                            }
                        }
                        catch (System.NullReferenceException ex)
                        {
                            string stram = ex.Message;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // Commits all 73 table blocks at once: 18 fixed tables plus 5 numbered tables
                    // for each of 11 indexes. Reaching this line does not mean every table was
                    // written, because per-table failures were only shown.
                    sql_trans.Commit();
                }
                // Runs after the transaction is disposed. An exception escaping the block above
                // skips this close and leaves the connection open.
                sql_con.Close();
            }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-table handlers: the template copy, the reopen,
                // and non-IO errors from Delete.
                MessageBox.Show("Error encountered attempting to work with SQLite. Message is: " + ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Success also lands here, so -1 is the normal return.
            return -1;
        }

        /// <summary>
        /// Lists the reports, line sets and column sets in an export file as the DataSet tables
        /// ReportList, LinesList and ColumnsList. Each query has its own handler, so a failing
        /// query leaves its table out and the others are still returned. A missing file yields an
        /// empty DataSet after an information message.
        /// </summary>
        public DataSet ReadImportDefinitions(string strFileName)
        {
            DataSet ds = new DataSet();

            try
            {
                // File.Exists is checked first, so a bad path is reported here and the connection
                // string never sees a nonexistent file.
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Import file not found or cannot be opened.", "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ds;
                }

                // Opens the file and reads its version. The queries here do not depend on the
                // version, and the connection is left open afterwards.
                SetConnection(strFileName);
                string str1;

                // The inner joins require a line set and a column set that share the report's
                // entity_id and whose set_id equals its lines and columns values. A report lacking
                // either is left out of the list. created_by and modify_by are literal single
                // spaces, and a null last_used_date becomes an empty string.
                str1 = "select report_id,r.name name,r.label label,lines,l.name line_name,columns,c.name column_name,r.create_date,r.modify_date modify_date,' ' created_by,' ' modify_by,IFNULL(r.last_used_date,'') last_used_date from reports_export r inner join line_definitions_export l on r.entity_id=l.entity_id and r.lines=l.set_id";
                str1 += " inner join column_definitions_export c on r.entity_id=c.entity_id and r.columns=c.set_id";
                    str1 += " order by r.name";

                // SetConnection normally leaves the connection open; this reopens it only if that
                // open failed.
                if (sql_con.State != ConnectionState.Open)
                    sql_con.Open();
                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                // Fill names the resulting table ReportList. On a later Fill, the
                                // adapter would add to an existing table of that name rather than
                                // replace it, but each table name is used once in this method.
                                da.Fill(ds,"ReportList");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                    // Every line set in the file, sorted by name. Unlike the report list, no
                    // entity filter or join is applied, and it returns the same audit placeholders
                    // as the report query.
                    str1 = "select set_id,name,label,create_date,l.modify_date modify_date,' ' created_by,' ' modify_by,l.last_used_date last_used_date from line_definitions_export l ";
                    str1 += " order by name";

                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds, "LinesList");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Every column set in the file, sorted by name, in the same column layout as
                    // LinesList so callers can treat the two lists alike.
                    str1 = "select set_id,name,label,create_date,c.modify_date modify_date,' ' created_by,' ' modify_by,c.last_used_date last_used_date ";
                    str1 += " from column_definitions_export c order by name";

                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds, "ColumnsList");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
            }
            catch (Exception ex)
            {
                // SetConnection swallows its own errors, so this outer handler mainly sees
                // failures from building the queries or from File.Exists.
                MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The returned DataSet may be missing any table whose query failed, so callers should
            // check for table names before indexing them.
            return ds;
        }

        /// <summary>
        /// Returns one column set as up to three tables: ColumnDef with the set's header row,
        /// Columns with its columns ordered by sequence, and ColumnHeaders with its header cells.
        /// The column queries adapt to the file's version so the returned columns keep the same
        /// names on older files.
        /// </summary>
        public DataSet GetColumnDefinition(string strFileName, int iSetID)
        {
            DataSet ds = new DataSet();

            try
            {
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Import file not found or cannot be opened.", "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ds;
                }

                // Must run before the queries are built, because the version tests below read the
                // dPRXFVer it sets.
                SetConnection(strFileName);
                string str1,segStr="",str4;

                // 11/21/23 - code 0-10 options
                str1 = "select c.entity_id,c.set_id,c.name,c.label,c.segment_mask,c.create_date,' ' created_by, '' modify_date, ' ' modify_by,c.is_public, ' ' owned_by,c.inactive,";
                // The left join to number_formats_export turns the stored number_format id into
                // its name, giving an empty string when no format matches.
                str1 += "IFNULL(c.comment,'') comment,IFNULL(c.unlock_code,'') unlock_code, IFNULL(c.font,'') font, c.forecolor,c.backcolor,ifnull(n.format_name,'') number_format,c.decimals, c.edit_session,";
                str1 += "' ' locked_by,c.use_default_font,c.display_code,c.uses_date_filter,c.display_mask,'' last_used_date,c.range_include_hidden from column_definitions_export c ";
                str1 += "left join number_formats_export n on c.number_format=n.format_id where c.set_id=";
                // iSetID is an int, so only its decimal text, for example "12" or "-1", is
                // appended to the where clause.
                str1 += iSetID.ToString();

                try
                {
                    using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                    {
                        using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                        {
                            // The set header row becomes table ColumnDef. If no set has this id,
                            // the table exists but has no rows.
                            da.Fill(ds,"ColumnDef");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Starts the per-column query; segment columns come first, then the fixed column
                // properties.
                str1 = "select c.set_id,";

                // Adds a pair of columns for each of the 11 segments. For i=0 it appends
                // "c.segment_id00,IFNULL(s00.code,'') segment_code00,"; for i=10 the suffix is
                // "10". Each sNN alias must match a join added to str4 further down.
                for (Int16 i = 0; i < 11; i++)
                {
                    segStr = "";

                    if (i < 10)
                        segStr = "0";

                    str1 += "c.segment_id" + segStr + i.ToString();
                    str1 += ",IFNULL(s" + segStr + i.ToString() + ".code,'') segment_code" + segStr + i.ToString();
                    str1 += ",";
                }

                str4 = "";

                // Files with a version below 1.10002 store suppress in a different numbering. The
                // CASE remaps 1 to 2, 2 to 3 and 3 to 1, and passes other values through
                // unchanged. A stored suppress of 1 is therefore returned as 2. Newer files return
                // the column as stored.
                if (dPRXFVer < 1.10002m)
                    str4 = "CASE when c.suppress=1 then 2 when c.suppress=2 then 3 when c.suppress=3 then 1 else c.suppress END suppress";
                else
                    str4 = "c.suppress";

                    // Continues directly after the last segment pair's trailing comma. The
                    // suppress expression from str4 is spliced in here, before str4 is reused for
                    // the FROM clause.
                    str1 += "ifnull(b.label,'') book_code,c.year,c.period,c.sequence,c.code,c.label,c.width," + str4 + ",ifnull(n.format_name,'') number_format,col_font,c.forecolor,c.backcolor,justification,sort,c.comment,c.inactive, col_type,c.bal_type,";
                    str1 += "c.decimals,c.uses_base_period,c.uses_base_year,c.col_formula,c.reverse, c.use_default_font,c.start_date_flag,c.end_date_flag,c.start_date_period,c.end_date_period,c.start_date,c.end_date,";
                    str1 += "c.left_vert_line_type, c.left_vert_line_color,c.per_start,c.per_end,c.start_per_base,c.end_per_base,c.vertline_position,c.suppress_on_chart,c.right_vert_line_type,c.right_vert_line_color,";
                    str1 += "c.extra_space,c.detail_col,ifnull(ta.name,'') detail_name,c.curr_code,c.curr_field,c.end_per_year,c.left_vert_line_style,c.right_vert_line_style,";

                    // Files below version 2.00003 lack read_only_input, so a literal 0 is selected
                    // under the same name.
                    if (dPRXFVer < 2.00003m)
                        str1 += "0 read_only_input,";	
                    else
                        str1 += "read_only_input,";

                    // Likewise, hr_input reads as 0 for files below 2.00009. The trailing comma
                    // leads into the reverse_factor product built next.
                    if (dPRXFVer < 2.00009m)
                        str1 += "0 hr_input,";	
                    else
                        str1 += "hr_input,";

                    // From here on, str4 collects the FROM clause. Columns are matched to their
                    // set through column_definitions_export d, which also supplies the entity_id
                    // the segment joins filter on.
                    str4 = " from column_definitions_export d inner join columns_export c on c.set_id=d.set_id ";
                    // detail_name comes from the transaction attribute whose attr_type equals the
                    // column's col_type and whose col_num equals its detail_col, or an empty
                    // string when none matches.
                    str4 += " left join transaction_attr_export ta on ta.attr_type=c.col_type and ta.col_num=c.detail_col ";
                    str4 += " left join number_formats_export n on c.number_format=n.format_id left join book_codes_export b on c.book_code=b.book_code_id ";
                    
                    // This loop adds to both strings: str1 gets one factor of the reverse_factor
                    // product, and str4 gets the matching segment join.
                    for (Int16 i = 0; i < 11; i++)
                    {
                        segStr = "";

                        if (i < 10)
                            segStr = "0";
                        // A "*" goes before every factor except the first, so the expression reads
                        // IFNULL(s00.acct_bal_type,1)*IFNULL(s01.acct_bal_type,1)*... through s10.
                        if (i > 0)
                            str1 += "*";
                        // An unmatched segment contributes 1 to the product. For example, if s00
                        // has acct_bal_type -1, s02 has -1, and the rest are null, reverse_factor
                        // is -1 × 1 × -1 × 1 … = 1.
                        str1 += "IFNULL(s" + segStr + i.ToString() + ".acct_bal_type,1)";
                        // A column's segment id can refer either to a plain item in
                        // segmentNN_export (by item_id) or to a summary node in
                        // raw_tree_summary_export for segment i (by parent_id). The union all
                        // exposes both under the item_id name so one join serves both.
                        str4 += " left join (select entity_id, item_id,code,label,acct_bal_type from segment" + segStr + i.ToString() + "_export union all select entity_id,parent_id,code,label,acct_bal_type from raw_tree_summary_export where segment_id=" + i.ToString() + ")";
                        // The join matches on the item id and on the set's entity_id from d.
                        // Because it is a left join, a column whose segment id matches nothing
                        // still appears, with an empty code and a factor of 1.
                        str4 += " s" + segStr + i.ToString() + " on s" + segStr + i.ToString() + ".item_id=c.segment_id" + segStr + i.ToString() + " and s" + segStr + i.ToString() + ".entity_id=d.entity_id";

                    }

                    // Names the product built by the loop. It must be appended after the loop and
                    // before str4, or the FROM text would land inside the select list.
                    str1 += " reverse_factor ";
                    
                    str1 += str4;

                    str1 += " where c.set_id=";
                    str1 += iSetID.ToString();
                    // Columns come back ordered by their sequence value within the set.
                    str1 += " order by sequence";

                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds,"Columns");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Header cells for the set, ordered by header row and then column number.
                    str1 = "select set_id,header_row_num,column_num,col_span_start,col_span_end,label,head_font,forecolor,backcolor,justification,use_default_font,span_start_base,span_end_base";

                    // Files below version 2.00017 have no border columns, so all twelve border
                    // fields (type, thickness and color for the left, right, top and bottom sides)
                    // are returned as -1.
                    if (dPRXFVer < 2.00017m)
                    {
                        str1 += ",-1 left_line_type,-1 left_line_thickness,-1 left_line_color,-1 right_line_type,-1 right_line_thickness,-1 right_line_color,-1 top_line_type,-1 top_line_thickness,-1 top_line_color,-1 bottom_line_type,-1 bottom_line_thickness,-1 bottom_line_color";
                    }
                    else
                    {
                        str1 += ",left_line_type,left_line_thickness,left_line_color,right_line_type,right_line_thickness,right_line_color,top_line_type,top_line_thickness,top_line_color,bottom_line_type,bottom_line_thickness,bottom_line_color ";
                    }
                    str1 += " from column_headers_export where set_id=";
                    str1 += iSetID.ToString();
                    str1 += " order by header_row_num,column_num";

                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds,"ColumnHeaders");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Tables whose query failed are missing from the result; the others are still
            // returned.
            return ds;
        }

        /// <summary>
        /// Returns one line set as up to three tables: LineDef with the set header, Lines with its
        /// rows ordered by sequence, and LineCalcs with its per-line calculations. Like the column
        /// version, it substitutes literal defaults for fields that older files do not have.
        /// </summary>
        public DataSet GetLineDefinition(string strFileName, int iSetID)
        {
            DataSet ds = new DataSet();

            try
            {
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Import file not found or cannot be opened.", "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ds;
                }

                // Sets dPRXFVer, which every version test in this method relies on.
                SetConnection(strFileName);
                string str1, str4;

                // 11/21/23 - code 0-10 options
                str1 = "select l.entity_id,l.set_id,l.name,l.label,l.segment_mask,l.create_date, '' modify_date, l.is_public, l.inactive,IFNULL(l.comment,'') comment,IFNULL(l.unlock_code,'') unlock_code, ";
                str1 += " IFNULL(l.font,'') font, l.forecolor,l.backcolor, ifnull(n.format_name,'') number_format,l.decimals, l.edit_session, l.use_default_font,l.display_code,l.uses_date_filter,l.display_mask,";
                // asset_row through show_balancing_indicator are selected without a version test,
                // so every file read here must contain them.
                str1 += " '' last_used_date, asset_row,liabexp_row, adjustment_row, adjust_limit,range_include_hidden,show_balancing_indicator";

                // Files below 1.10002 have no expand_segments column, so segment_mask is returned
                // under that name instead.
                if (dPRXFVer < 1.10002m)
                    str1 += ",segment_mask expand_segments";
                else
                    str1 += ",expand_segments";
                
                // Files below 1.10003 get a fixed string with eleven "1;" entries, one per segment
                // index 00 through 10.
                if (dPRXFVer < 1.10003m)
                    str1 += ",'1;1;1;1;1;1;1;1;1;1;1;' expand_segment_label";
                else
                    str1 += ",expand_segment_label";

                    // The number format id is turned into its name through a left join, giving an
                    // empty string when no format matches.
                    str1 += " from line_definitions_export l left join number_formats_export n on l.number_format=n.format_id where l.set_id=";
                    str1 += iSetID.ToString();

                try
                {
                    using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                    {
                        using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                        {
                            // The set header becomes table LineDef. It has no rows when no line
                            // set has this id.
                            da.Fill(ds,"LineDef");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                str4 = "";

                // The same suppress remapping as in the column query applies to lines: for files
                // below 1.10002, stored 3 reads as 1, 1 as 2 and 2 as 3.
                if (dPRXFVer < 1.10002m)
                    str4 = "CASE when l.suppress=1 then 2 when l.suppress=2 then 3 when l.suppress=3 then 1 else l.suppress END suppress";
                else
                    str4 = "l.suppress";

                // The line query starts with the set id, then a pair of columns for each segment
                // built by the loop below.
                str1 = "select l.set_id,";
                string segStr = "";

                for (Int16 i = 0; i < 11; i++)
                {
                    segStr = "";

                    if (i < 10)
                        segStr = "0";

                    // For i=5 this adds "l.segment_id05,IFNULL(s05.code,'') segment_code05,". The
                    // s05 alias comes from the joins added after the FROM clause.
                    str1 += "l.segment_id" + segStr + i.ToString();
                    str1 += ",IFNULL(s" + segStr + i.ToString() + ".code,'') segment_code" + segStr + i.ToString();
                    str1 += ",";
                }
                    // Follows the last segment pair's comma, and splices in the suppress
                    // expression built above.
                    str1 += "ifnull(b.label,'') book_code, l.year,l.period,l.sequence,l.code,l.label, l.height," + str4 + ",ifnull(n.format_name,'') number_format,l.row_font,";
                    str1 += "l.forecolor,l.backcolor,l.justification,l.top_underline_type,l.custom_underline,l.overline_type,l.custom_overline,l.reverse_sign, l.comment, l.inactive,l.row_type,l.bal_type,l.decimals,l.uses_base_period,l.uses_base_year,l.line_formula,l.expand,l.levels,l.top_underline_color,l.use_default_font,l.span,l.page_break,l.use_beginning_balance,l.suppress_with,l.base_row,l.base_row_code,l.base_row_code,l.underline_position, ";
                    str1 += "l.bottom_underline_type,l.bottom_underline_color,l.indent,l.suppress_on_chart,l.expand_format_custom,l.expand_height,l.expand_suppress,l.expand_font,l.expand_forecolor,l.expand_backcolor,l.expand_justification,l.expand_top_underline_type,l.expand_number_format,l.expand_decimals,l.expand_top_underline_color,l.expand_underline_position,l.expand_indent,l.expand_suppress_on_chart,l.expand_bottom_underline_type,l.expand_bottom_underline_color,l.seg_mask,l.no_drilldown,l.sort, ";
                    str1 += "l.top_underline_style,l.bottom_underline_style,l.expand_top_underline_style,l.expand_bottom_underline_style,l.expand_sort ";
                    
                    // Files below 1.10002 reuse seg_mask as expand_segs and return 0 for
                    // suppress_underline and custom_expand_segs.
                    if (dPRXFVer < 1.10002m)
                        str1 += ",seg_mask expand_segs,0 suppress_underline,0 custom_expand_segs";
                    else
                        str1 += ",expand_segs,suppress_underline,custom_expand_segs";
                    
                    // Each following test adds one or more real columns for newer files, or
                    // literals under the same names for older ones: 0 for numeric flags, and -1 or
                    // an empty string where the code chooses those.
                    if (dPRXFVer < 1.10004m)
                        str1 += ",0 lookup_val";
                    else
                        str1 += ",lookup_val";

                    // Files below 2.00001 return 0 for both detail_type and detail_expand.
                    if (dPRXFVer < 2.00001m)
                        str1 += ",0 detail_type,0 detail_expand";	
                    else
                        str1 += ",detail_type,detail_expand";	

                    if (dPRXFVer < 2.00003m)
                        str1 += ",0 read_only_input";	
                    else
                        str1 += ",read_only_input";	

                    // Files below 2.00010 return 0 for suppress_on_detail.
                    if (dPRXFVer < 2.00010m)
                        str1 += ",0 suppress_on_detail";	
                    else
                        str1 += ",suppress_on_detail";	

                    // Files below 2.00016 return 0 for show_detail and expand_detail_type.
                    if (dPRXFVer < 2.00016m)
                        str1 += ",0 show_detail,0 expand_detail_type";	
                    else
                        str1 += ",show_detail,expand_detail_type";
                    
                    // Files below 2.00018 return -1 for both attribute filter numbers and empty
                    // strings for the start and end values.
                    if (dPRXFVer < 2.00018m)
                        str1 += ",-1 attribute_filter_type,-1 attribute_filter_field,'' attribute_start,'' attribute_end ";
                    else
                        str1 += ",attribute_filter_type,attribute_filter_field, attribute_start, attribute_end";

                    // Files below 2.00021 return an empty string for no_value_columns.
                    if (dPRXFVer < 2.00021m)
                        str1 += ",'' no_value_columns";
                    else
                        str1 += ",no_value_columns";	

                    // Files below 2.00022 return 0 for force_show_on_detail.
                    if (dPRXFVer < 2.00022m)
                        str1 += ",0 force_show_on_detail";	
                    else
                        str1 += ",force_show_on_detail";	

                    if (dPRXFVer < 2.00025m)
                        str1 += ",'00000000-0000-0000-0000-000000000000' attribute_link";	
                    else
                        str1 += ",attribute_link";

                    // Files below 2.00026 return 0 for suppress_underline_when_zero and for
                    // rounding.
                    if (dPRXFVer < 2.00026m)
                        str1 += ",0 suppress_underline_when_zero,0 rounding";	
                    else
                        str1 += ",suppress_underline_when_zero,rounding";	


                    // Lines are tied to their set through line_definitions_export d, whose
                    // entity_id the segment joins below filter on.
                    str1 += " from line_definitions_export d inner join lines_export l on l.set_id=d.set_id ";

                    // book_code is returned as the label of the matching book code, or as an empty
                    // string when no book code matches.
                    str1 += " left join number_formats_export n on l.number_format=n.format_id left join book_codes_export b on l.book_code=b.book_code_id ";
                    // Adds one left join per segment, 00 through 10. Each join unions plain
                    // segment items with summary nodes, exactly as in the column query, and
                    // matches on the line's segment id and d's entity_id.
                    for (Int16 i = 0; i < 11; i++)
                    {
                        segStr = "";

                        if (i < 10)
                            segStr = "0";
                        str1 += " left join (select entity_id, item_id,code,label,acct_bal_type from segment" + segStr + i.ToString() + "_export union all select entity_id,parent_id,code,label,acct_bal_type from raw_tree_summary_export where segment_id=" + i.ToString() + ")";
                        str1 += " s" + segStr + i.ToString() + " on s" + segStr + i.ToString() + ".item_id=l.segment_id" + segStr + i.ToString() + " and s" + segStr + i.ToString() + ".entity_id=d.entity_id";
                    }

                    // The filter uses d.set_id. Because of the inner join, the line set header
                    // must exist for any lines to be returned.
                    str1 += " where d.set_id=";
                    str1 += iSetID.ToString();
                    // Lines come back in their stored sequence order.
                    str1 += " order by sequence";
                    
                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds,"Lines");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Calculations for each line, ordered by line and then by calculation
                    // sequence.
                    str1 = "select set_id,line_sequence,calc_sequence,column_code,formula,comment ";

                    // Files below 2.00002 return empty strings for all eleven segment codes. Newer
                    // files return the code each segment id resolves to, which is null when
                    // unmatched because no IFNULL is applied.
                    if(dPRXFVer < 2.00002m)	
                        str1 += ",'' seg00,'' seg01,'' seg02,'' seg03,'' seg04,'' seg05,'' seg06,'' seg07,'' seg08,'' seg09,'' seg10";
                    else
                        str1 += ",s0.code seg00,s1.code seg01,s2.code seg02,s3.code seg03,s4.code seg04,s5.code seg05,s6.code seg06,s7.code seg07,s8.code seg08,s9.code seg09,s10.code seg10";
                    
                    str1 += " from line_calcs_export c ";
                    
                    // The eleven joins are added whatever the version. Here the aliases are
                    // unpadded (s0 … s10) while the column names are padded: i=3 appends "s3 on
                    // s3.item_id=c.seg03".
                    for (Int16 i = 0; i < 11; i++)
                    {
                        segStr = "";

                        if (i < 10)
                            segStr = "0";

                        // No entity filter here: the union selects only item_id and code, so
                        // matching is by item id alone.
                        str1 += " left join (select item_id,code from segment" + segStr + i.ToString() + "_export union all select parent_id,code from raw_tree_summary_export where segment_id=" + i.ToString() + ")";
                        str1 += " s" + i.ToString() + " on s" + i.ToString() + ".item_id=c.seg" + segStr + i.ToString();
                    }

                    str1 += " where set_id=";
                    str1 += iSetID.ToString();
                    // Ordered so each line's calculations are grouped and in calc_sequence order.
                    str1 += " order by line_sequence,calc_sequence";

                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds,"LineCalcs");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ds;
        }
        /// <summary>
        /// Returns one report as ReportDef, ReportHeaders and ReportFooters. When the file version
        /// is at least 2.00008, it also returns ReportOverrides; for older files that table is
        /// absent from the DataSet rather than empty. Many fields that older files lack come back
        /// as literals under their usual names.
        /// </summary>
        public DataSet GetReportDefinition(string strFileName, int iSetID)
        {
            DataSet ds = new DataSet();

            try
            {
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Import file not found or cannot be opened.", "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ds;
                }

                // Sets dPRXFVer, which the many version tests below depend on.
                SetConnection(strFileName);
                string str1,segStr="";

                // Line and column set names and labels come from left joins, so a report whose
                // lines or columns id has no match is still returned, with empty strings for them.
                // tree_name and the audit fields are literal empty strings.
                str1 = "select r.entity_id, r.report_id, r.name, r.label, lines lines_id, IfNULL(l.name,'') lines_name, IFNULL(l.label,'') lines_label,columns columns_id, IFNULL(c.name,'') columns_name, IFNULL(c.label,'') columns_label,tree_scenario tree_id, '' tree_name,";
                str1 += "r.create_date,'' created_by, '' modify_date, '' modify_by,r.is_public,";
                str1 += "'' owned_by,r.owner owner_id,r.inactive,IFNULL(r.comment,'') comment,IFNULL(r.unlock_code,'') unlock_code, r.left_margin,r.right_margin, ";
                // col_segs and line_segs are the segment masks of the joined column and line sets,
                // null when the join found no match.
                str1 += "r.top_margin,r.bottom_margin, r.page_orientation, r.forecolor,r.backcolor,r.rpt_period,r.rpt_year,IFNULL(r.font,'') font, c.segment_mask col_segs,l.segment_mask line_segs, allow_chart,default_chart,chart_type,chart_is_3d,r.drill_order, r.number_format,r.decimals,r.rpt_use_current_year,r.rpt_use_current_period,r.rpt_use_default_yr_per,r.rpt_reverse_signs,r.rpt_suppress,r.use_default_font,r.calc_order,r.rounding,r.paper_size,r.chart_data_labels,r.chart_legend,r.covered_single,r.covered_plural,r.use_default_covered,r.format_order,r.no_prompt_override,r.rpt_suppress_cols,r.rpt_allow_show_hidden,r.no_runtime_options,r.extra_column_space,r.extra_line_space,";

                // 11/21/23 - code 0-10 options
                for (int i = 0; i < 11; i++)
                {
                    // For each segment index, three columns are added: the prompt segment id, its
                    // code and its label. For i=2 these are prompt_segment_id02,
                    // prompt_segment_code02 and prompt_segment_label02, with empty strings when
                    // the id matches nothing.
                    segStr = "";

                    if (i < 10)
                        segStr = "0";
                    str1 += "r.prompt_segment_id" + segStr + i.ToString();
                    str1 += ",IFNULL(s" + segStr + i.ToString() + ".code,'') prompt_segment_code" + segStr + i.ToString();
                    str1 += ",IFNULL(s" + segStr + i.ToString() + ".label,'') prompt_segment_label" + segStr + i.ToString();
                    str1 += ",";
                }

                // These values are constants in every result: locked_by, last_used_date and
                // library_name are empty strings, and published and rundate are 0.
                str1 += " r.edit_session, '' locked_by,'' last_used_date, default_library_folder, '' library_name,0 published, 0 rundate,";
                str1 += "use_alt_label,drilldown_type,include_trans,allow_expand,excel_options,print_scaling,output_device,output_filename";
                    
                    // Files below 1.10002 return -1 for show_code_on_drilldown.
                    if (dPRXFVer < 1.10002m)
                        str1 += ",-1 show_code_on_drilldown";	
                    else
                        str1 += ",show_code_on_drilldown";
                    
                    // Files below 1.10003 get the same eleven-entry "1;" string used for
                    // expand_segment_label in the line definition.
                    if (dPRXFVer < 1.10003m)
                        str1 += ",'1;1;1;1;1;1;1;1;1;1;1;' show_drill_label";	
                    else
                        str1 += ",show_drill_label";

                    // Files below 2.00001 return 0 for include_detail_rows.
                    if (dPRXFVer < 2.00001m)
                        str1 += ",0 include_detail_rows";	
                    else
                        str1 += ",include_detail_rows";	

                    // For files below 2.00004, allow_detail_drilldown is derived from
                    // include_trans: any nonzero value gives 1, so include_trans 2 yields 1 and
                    // include_trans 0 yields 0.
                    if (dPRXFVer < 2.00004m)
                        str1 += ",CASE when include_trans<>0 then 1 else 0 END allow_detail_drilldown";	
                    else
                        str1 += ",allow_detail_drilldown";	

                    // Files below 2.00005 return 0 for use_full_account_label.
                    if (dPRXFVer < 2.00005m)
                        str1 += ",0 use_full_account_label";	
                    else
                        str1 += ",use_full_account_label";

                    // Files below 2.00006 return 0 for show_elapsed_time.
                    if (dPRXFVer < 2.00006m)
                        str1 += ",0 show_elapsed_time";	
                    else
                        str1 += ",show_elapsed_time";	

                    // Files below 2.00007 return 0 for use_datestamp_folder.
                    if (dPRXFVer < 2.00007m)
                        str1 += ",0 use_datestamp_folder";	
                    else
                        str1 += ",use_datestamp_folder";	

                    // Files below 2.00011 return -1 for show_code_on_fullaccount.
                    if (dPRXFVer < 2.00011m)
                        str1 += ",-1 show_code_on_fullaccount";	
                    else
                        str1 += ",show_code_on_fullaccount";	

                    // Files below 2.00012 return -1 for switch_to_account_drill.
                    if (dPRXFVer < 2.00012m)
                        str1 += ",-1 switch_to_account_drill";	
                    else
                        str1 += ",switch_to_account_drill";	

                    // Files below 2.00013 return -1 for prompt_lines.
                    if (dPRXFVer < 2.00013m)
                        str1 += ",-1 prompt_lines";	
                    else
                        str1 += ",prompt_lines";	

                    // Files below 2.00014 return -1 for freeze_columns.
                    if (dPRXFVer < 2.00014m)
                        str1 += ",-1 freeze_columns";	
                    else
                        str1 += ",freeze_columns";	

                    // Files below 2.00015 return an empty string for tab_prefix.
                    if (dPRXFVer < 2.00015m)
                        str1 += ",'' tab_prefix";	
                    else
                        str1 += ",tab_prefix";	

                    // Files below 2.00020 return 0 for allow_sidebar.
                    if (dPRXFVer < 2.00020m)
                        str1 += ",0 allow_sidebar";	
                    else
                        str1 += ",allow_sidebar";	

                    // Only input_def_filter depends on the version, becoming -1 for files below
                    // 2.00023. input_name and input_label are empty strings in both branches.
                    if (dPRXFVer < 2.00023m)
                        str1 += ",-1 input_def_filter,'' input_name,'' input_label";	
                    else
                        str1 += ",input_def_filter,'' input_name,'' input_label";	

                    // Files below 2.00024 return 0 for show_empty, rounding_order and
                    // suppress_dpr_on_drilldown.
                    if (dPRXFVer < 2.00024m)
                        str1 += ",0 show_empty,0 rounding_order,0 suppress_dpr_on_drilldown";
                    else
                        str1 += ",show_empty,rounding_order,suppress_dpr_on_drilldown";
                    
                    // Unlike the other defaults, allow_bud_details reads as 1 for older files, and
                    // its threshold is 2.50027 rather than a 2.000xx value.
                    if (dPRXFVer < 2.50027m)
                        str1 += ",1 allow_bud_details";
                    else
                        str1 += ",allow_bud_details";

                    str1 += " from ";
   
                    // Both set joins match on entity_id as well as on the set id stored in the
                    // report's lines and columns fields.
                    str1 += "reports_export r left join line_definitions_export l on r.entity_id=l.entity_id and r.lines=l.set_id left join column_definitions_export c on r.entity_id=c.entity_id and r.columns=c.set_id ";
                    
                    // Adds one left join per prompt segment. Each join unions plain items and
                    // summary nodes, and matches the report's prompt segment id within the
                    // report's own entity_id.
                    for (Int16 i = 0; i < 11; i++)
                    {
                        segStr = "";

                        if (i < 10)
                            segStr = "0";
                        str1 += " left join (select entity_id, item_id,code,label from segment" + segStr + i.ToString() + "_export union all select entity_id,parent_id,code,label from raw_tree_summary_export where segment_id=" + i.ToString() + ")";
                        str1 += " s" + segStr + i.ToString() + " on s" + segStr + i.ToString() + ".item_id=r.prompt_segment_id" + segStr + i.ToString() + " and s" + segStr + i.ToString() + ".entity_id=r.entity_id";
                    }

                    // report_id is compared with iSetID; despite the parameter name, the id here
                    // identifies a report.
                    str1 += " where r.report_id=";
                    str1 += iSetID.ToString();

                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds,"ReportDef");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    
                    // Header rows for the report, each with left, center and right text and
                    // formatting.
                    str1 = "select report_id,header_row_num,left_text,left_font,left_forecolor,left_backcolor,left_use_default_font,center_text,center_font,center_forecolor,center_backcolor,center_use_default_font,right_text,right_font,right_forecolor,right_backcolor,right_use_default_font,inactive,comment ";

                    // Files below 2.00019 lack cell borders, so all 36 border fields are returned
                    // as -1: three cells, four sides, and type, thickness and color for each side.
                    if (dPRXFVer < 2.00019m)
                    {
                        str1 += ",-1 left_left_line_type,-1 left_left_line_thickness,-1 left_left_line_color,-1 left_right_line_type,-1 left_right_line_thickness,-1 left_right_line_color,-1 left_top_line_type,-1 left_top_line_thickness,-1 left_top_line_color,-1 left_bottom_line_type,-1 left_bottom_line_thickness,-1 left_bottom_line_color";
                        str1 += ",-1 center_left_line_type,-1 center_left_line_thickness,-1 center_left_line_color,-1 center_right_line_type,-1 center_right_line_thickness,-1 center_right_line_color,-1 center_top_line_type,-1 center_top_line_thickness,-1 center_top_line_color,-1 center_bottom_line_type,-1 center_bottom_line_thickness,-1 center_bottom_line_color";
                        str1 += ",-1 right_left_line_type,-1 right_left_line_thickness,-1 right_left_line_color,-1 right_right_line_type,-1 right_right_line_thickness,-1 right_right_line_color,-1 right_top_line_type,-1 right_top_line_thickness,-1 right_top_line_color,-1 right_bottom_line_type,-1 right_bottom_line_thickness,-1 right_bottom_line_color";
                    }
                    else
                    { 
                        str1 += ",left_left_line_type,left_left_line_thickness,left_left_line_color,left_right_line_type,left_right_line_thickness,left_right_line_color,left_top_line_type,left_top_line_thickness,left_top_line_color,left_bottom_line_type,left_bottom_line_thickness,left_bottom_line_color ";
                        str1 += ",center_left_line_type,center_left_line_thickness,center_left_line_color,center_right_line_type,center_right_line_thickness,center_right_line_color,center_top_line_type,center_top_line_thickness,center_top_line_color,center_bottom_line_type,center_bottom_line_thickness,center_bottom_line_color ";
                        str1 += ",right_left_line_type,right_left_line_thickness,right_left_line_color,right_right_line_type,right_right_line_thickness,right_right_line_color,right_top_line_type,right_top_line_thickness,right_top_line_color,right_bottom_line_type,right_bottom_line_thickness,right_bottom_line_color ";
                    }
                    // Ordered by header row number, so rows come back in display order.
                    str1 += " FROM report_headers_export where report_id=";
                    str1 += iSetID.ToString();
                    str1 += " order by header_row_num";

                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds,"ReportHeaders");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Footer rows use the same layout as the headers, keyed by footer_row_num
                    // instead.
                    str1 = "select report_id,footer_row_num,left_text,left_font,left_forecolor,left_backcolor,left_use_default_font,center_text,center_font,center_forecolor,center_backcolor,center_use_default_font,right_text,right_font,right_forecolor,right_backcolor,right_use_default_font,inactive,comment ";
                   
                    // The same 2.00019 threshold and the same 36 border defaults apply to footers.
                    if (dPRXFVer < 2.00019m)
                    {
                        str1 += ",-1 left_left_line_type,-1 left_left_line_thickness,-1 left_left_line_color,-1 left_right_line_type,-1 left_right_line_thickness,-1 left_right_line_color,-1 left_top_line_type,-1 left_top_line_thickness,-1 left_top_line_color,-1 left_bottom_line_type,-1 left_bottom_line_thickness,-1 left_bottom_line_color";
                        str1 += ",-1 center_left_line_type,-1 center_left_line_thickness,-1 center_left_line_color,-1 center_right_line_type,-1 center_right_line_thickness,-1 center_right_line_color,-1 center_top_line_type,-1 center_top_line_thickness,-1 center_top_line_color,-1 center_bottom_line_type,-1 center_bottom_line_thickness,-1 center_bottom_line_color";
                        str1 += ",-1 right_left_line_type,-1 right_left_line_thickness,-1 right_left_line_color,-1 right_right_line_type,-1 right_right_line_thickness,-1 right_right_line_color,-1 right_top_line_type,-1 right_top_line_thickness,-1 right_top_line_color,-1 right_bottom_line_type,-1 right_bottom_line_thickness,-1 right_bottom_line_color";
                    }
                    else
                    { 
                        str1 += ",left_left_line_type,left_left_line_thickness,left_left_line_color,left_right_line_type,left_right_line_thickness,left_right_line_color,left_top_line_type,left_top_line_thickness,left_top_line_color,left_bottom_line_type,left_bottom_line_thickness,left_bottom_line_color ";
                        str1 += ",center_left_line_type,center_left_line_thickness,center_left_line_color,center_right_line_type,center_right_line_thickness,center_right_line_color,center_top_line_type,center_top_line_thickness,center_top_line_color,center_bottom_line_type,center_bottom_line_thickness,center_bottom_line_color ";
                        str1 += ",right_left_line_type,right_left_line_thickness,right_left_line_color,right_right_line_type,right_right_line_thickness,right_right_line_color,right_top_line_type,right_top_line_thickness,right_top_line_color,right_bottom_line_type,right_bottom_line_thickness,right_bottom_line_color ";
                    }
                    str1 += " FROM report_footers_export where report_id=";
                    str1 += iSetID.ToString();
                    // Ordered by footer row number.
                    str1 += " order by footer_row_num";

                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds,"ReportFooters");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Files below 2.00008 get no override query at all. Callers must check whether
                    // ReportOverrides exists before reading it.
                    if (dPRXFVer >= 2.00008m)
                    {
                        // Override rows start with their alternate line set id and status,
                        // followed by four columns per segment index.
                        str1 = "select o.report_id,o.alt_lines,o.inactive,o.comment";

                        // 11/21/23 - code 0-10 options
                        for (Int16 i = 0; i < 11; i++)
                        {
                            segStr = "";

                            if (i < 10)
                                segStr = "0";

                            // For i=6 this adds o.segment_id06, segment_code06, segment_label06
                            // and o.expand_seg06. The code and label come from alias s06, or empty
                            // strings when unmatched.
                            str1 += ",o.segment_id" + segStr + i.ToString();
                            str1 += ",IFNULL(s" + segStr + i.ToString() + ".code,'') segment_code" + segStr + i.ToString();
                            str1 += ",IFNULL(s" + segStr + i.ToString() + ".label,'') segment_label" + segStr + i.ToString();
                            str1 += ",o.expand_seg" + segStr + i.ToString();
                        }
                        // The name of the alternate line set, taken from the inner join appended
                        // after the segment joins.
                        str1 += ",l.name line_name ";
                        str1 += " FROM report_override_export o";

                        for (Int16 i = 0; i < 11; i++)
                        {
                            segStr = "";

                            if (i < 10)
                                segStr = "0";
                            // The segment joins match within the override row's own entity_id, in
                            // the same union form used for report prompts.
                            str1 += " left join (select entity_id, item_id,code,label from segment" + segStr + i.ToString() + "_export union all select entity_id,parent_id,code,label from raw_tree_summary_export where segment_id=" + i.ToString() + ")";
                            str1 += " s" + segStr + i.ToString() + " on s" + segStr + i.ToString() + ".item_id=o.segment_id" + segStr + i.ToString() + " and s" + segStr + i.ToString() + ".entity_id=o.entity_id";
                        }

                        // An inner join matched only on set_id, so an override whose alt_lines has
                        // no line definition is dropped from the result.
                        str1 += " inner join line_definitions_export l on l.set_id=o.alt_lines";
                        // report_id is unqualified but appears only in report_override_export
                        // among the joined sources, so it filters overrides to this report.
                        str1 += " where report_id =";
                        str1 += iSetID.ToString();

                        try
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                            {
                                using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                                {
                                    da.Fill(ds,"ReportOverrides");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ds;
        }

        /// <summary>
        /// Returns the label and maximum length of each active segment as table SegmentDef, in
        /// segment_id order.
        /// </summary>
        public DataSet GetSegmentDef(string strFileName)
        {
            DataSet ds = new DataSet();

            try
            {
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Import file not found or cannot be opened.", "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ds;
                }

                // Opens the file. This method does not use the version value.
                SetConnection(strFileName);

                string str1;

                // Only rows with active=1 are returned, so row positions follow segment_id order
                // but can skip inactive segments.
                str1 = "select label,max_length from segments_export where active=1 order by segment_id";

                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds,"SegmentDef");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ds;
        }

        /// <summary>
        /// Returns the plain items of one numbered segment as SegmentItems and that segment's
        /// summary nodes as SummaryItems.
        /// </summary>
        public DataSet GetSegmentItems(string strFileName, int iSegmentID)
        {
            DataSet ds = new DataSet();

            try
            {
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Import file not found or cannot be opened.", "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ds;
                }

                SetConnection(strFileName);
                string str1;

                // The segment number picks the table. Values below 10 get a zero pad, so 3 reads
                // segment03_export and 10 reads segment10_export.
                str1 = "select code, label, alt_label,inactive,is_summary, item_type from segment";
   
                if (iSegmentID < 10)
                    str1 += "0";
                str1 += iSegmentID.ToString();
                str1 += "_export";

                try
                {
                    using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                    {
                        using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                        {
                            da.Fill(ds,"SegmentItems");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Summary nodes are limited to this segment and exclude rows with scenario_id -1
                // and rows where system_def is nonzero. label is returned under the name "name".
                str1 = "select parent_id, code, label name, alt_label, is_root, item_type, inactive, is_range, comment from raw_tree_summary_export where scenario_id<>-1 and system_def=0 and segment_id=";
                str1 += iSegmentID.ToString();

                try
                {
                    using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                    {
                        using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                        {
                            da.Fill(ds,"SummaryItems");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ds;
        }

        /// <summary>
        /// Returns the code and label of each active segment as table SegmentDef. GetSegmentDef
        /// uses the same table name with label and max_length, so the column set depends on which
        /// method filled it.
        /// </summary>
        public DataSet GetSegmentDefinition(string strFileName)
        {
            DataSet ds = new DataSet();

            try
            {
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Import file not found or cannot be opened.", "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ds;
                }

                SetConnection(strFileName);
                string str1;

                // Filters to active=1 and orders by segment_id, matching GetSegmentDef's row
                // order.
                str1 = "select code, label from segments_export where active=1 order by segment_id";

                try
                {
                    using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                    {
                        using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                        {
                            da.Fill(ds,"SegmentDef");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ds;
        }

        /// <summary>
        /// Returns every number format with its format string, inactive flag and comment as table
        /// NumberFormats, with no filtering.
        /// </summary>
        public DataSet GetNumberFormats(string strFileName)
        {
            DataSet ds = new DataSet();

            try
            {
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Import file not found or cannot be opened.", "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ds;
                }

                SetConnection(strFileName);

                string str1;

                // No order by clause, so rows come back in whatever order SQLite returns them.
                str1 = "select format_name,format_string,inactive,comment from number_formats_export";
    
                try
                {
                    using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                    {
                        using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                        {
                            da.Fill(ds,"NumberFormats");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ds;
        }

        /// <summary>
        /// Returns the label and comment of every book code as table BookCodes, with no filtering.
        /// </summary>
        public DataSet GetBookCodes(string strFileName)
        {
            DataSet ds = new DataSet();

            try
            {
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Import file not found or cannot be opened.", "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ds;
                }

                SetConnection(strFileName);

                string str1;

                str1 = "select label,comment from book_codes_export";

                try
                {
                    using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                    {
                        using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                        {
                            da.Fill(ds,"BookCodes");
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ds;
        }

        /// <summary>
        /// Returns the children of one tree node in segment iSegmentID as TreeItems, the node's
        /// code ranges as RangeItems, and range exception codes as ExceptionItems. Every query
        /// skips rows whose scenario_id is -1.
        /// </summary>
        public DataSet GetTreeItems(string strFileName, int iSegmentID, int iParent)
        {
            DataSet ds = new DataSet();

            try
            {
                if (!File.Exists(strFileName))
                {
                    MessageBox.Show("Import file not found or cannot be opened.", "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ds;
                }

                SetConnection(strFileName);

                string str1;

                // The first branch covers children that are summary nodes. It joins raw_treesNN to
                // raw_tree_summary_export for the same scenario and segment, where the summary
                // node's parent_id is the child's id.
                str1 = "select child_id,code,multiplier,is_range,range_id,r.system_def from raw_trees";

                if (iSegmentID < 10)
                    str1 += "0";
                str1 += iSegmentID.ToString();
                str1 += "_export r inner join raw_tree_summary_export s on s.parent_id=r.child_id and r.scenario_id=s.scenario_id where s.segment_id=";
                str1 += iSegmentID.ToString();
                str1 += " and r.scenario_id<>-1 and r.parent_id=";
                str1 += iParent.ToString();
                // The second branch covers children that are plain items in segmentNN_export.
                // is_range is forced to 0 there. The union all keeps duplicates, and the result
                // columns take the first branch's names: child_id, code, multiplier, is_range,
                // range_id, system_def.
                str1 += " union all select child_id,code,multiplier,0,range_id,system_def from raw_trees";

                if (iSegmentID < 10)
                    str1 += "0";
                str1 += iSegmentID.ToString();
                // The plain item table uses the same zero padding, so segment 4 joins
                // raw_trees04_export to segment04_export.
                str1 += "_export r inner join segment";
                if (iSegmentID < 10)
                    str1 += "0";
                str1 += iSegmentID.ToString();
                str1 += "_export s on s.item_id=r.child_id where r.scenario_id<>-1 and r.parent_id=";
                str1 += iParent.ToString();
                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds,"TreeItems");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                    // The code ranges attached directly to the node iParent in raw_tree_rangeNN.
                    str1 = "select code_start, code_end, has_exceptions, range_value, is_wildcard, parent_id  from raw_tree_range";
                    if (iSegmentID < 10)
                        str1 += "0";
                    str1 += iSegmentID.ToString();
                    str1 += "_export where scenario_id<>-1 and parent_id=";
                    str1 += iParent.ToString();
                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds,"RangeItems");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // The same iParent value is matched against range_id here, so the exceptions
                    // returned are those of the range whose id equals iParent. The exception code
                    // is returned under the name "code".
                    str1 = "select exception_code code from raw_tree_exceptions";
                    if (iSegmentID < 10)
                        str1 += "0";
                    str1 += iSegmentID.ToString();
                    str1 += "_export where scenario_id<>-1 and range_id=";
                    str1 += iParent.ToString();
                    try
                    {
                        using (System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(str1, sql_con))
                        {
                            using (System.Data.SQLite.SQLiteCommandBuilder cb = new SQLiteCommandBuilder(da))
                            {
                                da.Fill(ds,"ExceptionItems");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prospero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Each of the three tables is present only if its own query succeeded.
            return ds;
        }

    }
}
