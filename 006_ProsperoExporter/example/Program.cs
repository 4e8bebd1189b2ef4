/*
 * Exports the catalog of a running middle tier to a .prx file and reads it back, printing each
 * step to the console. Main takes the arguments, filling in defaults, and Run does the work: it
 * logs on, builds a session row, lists the catalog, asks for export data for every listed item,
 * logs off, then writes the file with ProsperoDefExporter. After writing, every read call of the
 * exporter is tried on the file, driven by the lists it reads back. Print shows any DataSet by the
 * asked-for columns that each table has.
 */
using System;
using System.Data;
using System.IO;
using ProsperoExporter;

namespace ProsperoExporterExample {
    /// <summary>
    /// Takes the catalog of the running middle tier through the TorviTo proxy (GetCatalogView,
    /// GetCatlogExportData), writes it to a .prx file with ProsperoDefExporter and reads it back.
    /// Usage: ProsperoExporterExample.exe url [file.prx] [user] [password] [entity]
    /// </summary>
    static class Program {
        static int Main(string[] args) {
            if (args.Length < 1) {
                Console.Error.WriteLine("usage: ProsperoExporterExample.exe <middle tier url> [file.prx] [user] [password] [entity]");
                return 2;
            }
            // Missing arguments take defaults: catalog.prx in the current directory, user and
            // password admin, entity 0. The path is made absolute so the printed name shows where
            // the file went.
            string file = Path.GetFullPath(args.Length > 1 ? args[1] : "catalog.prx");
            string user = args.Length > 2 ? args[2] : "admin";
            string password = args.Length > 3 ? args[3] : "admin";
            int entity = args.Length > 4 ? int.Parse(args[4]) : 0;

            try {
                // Any exception from the service or the exporter ends in the catch below with exit
                // code 1; the usage error above returns 2 and success returns 0.
                return Run(args[0], file, user, password, entity);
            } catch (Exception e) {
                // A SOAP fault carries the server's stack trace; its first line says what failed.
                Console.Error.WriteLine("failed: " + e.Message.Split('\n')[0]);
                return 1;
            }
        }

        static int Run(string url, string file, string user, string password, int entity) {
            TorviTo.DalsaNex proxy = new TorviTo.DalsaNex();
            proxy.Url = url;

            // Log on as the TorviTo example does.
            DataSet users = proxy.GetUsersWithLogin(entity, user, password, false);
            // No tables, or any row count but one (no match or several matches), stops with 1
            // before a session is made.
            if (users.Tables.Count == 0 || users.Tables[0].Rows.Count != 1) {
                Console.Error.WriteLine("GetUsersWithLogin: no user " + user + " in entity " + entity);
                return 1;
            }
            int iUser = (int)users.Tables[0].Rows[0]["user_id"];
            // The session row starts with SessionId 0; the value KeepAlive returns is written over
            // it before SetupSession receives the set.
            DataSet session = NewSession(entity, iUser, user);
            session.Tables[0].Rows[0]["SessionId"] = proxy.KeepAlive(session, Environment.MachineName, iUser);
            proxy.SetupSession(session, true, 0);

            // The catalog: reports, line sets and column sets; all of them are chosen for the export
            // (ElementType 0 a report, 1 a line set, 2 a column set).
            DataSet catalog = proxy.GetCatalogView(session);
            Print("GetCatalogView", catalog, "report_id", "set_id", "name", "label");
            DataTable exports = new DataTable("Exports");
            exports.Columns.Add("ElementID", typeof(int));
            exports.Columns.Add("ElementType", typeof(int));
            string[] lists = { "ReportList", "LinesList", "ColumnsList" };
            // The list's position is its ElementType, and reports are keyed by report_id while
            // sets are keyed by set_id: a LinesList row with set_id 7 becomes the row (7, 1).
            // Lists the catalog lacks add nothing.
            for (int type = 0; type < lists.Length; type++) {
                if (catalog.Tables.Contains(lists[type])) {
                    foreach (DataRow row in catalog.Tables[lists[type]].Rows)
                        exports.Rows.Add(row[type == 0 ? "report_id" : "set_id"], type);
                }
            }
            DataSet export = new DataSet();
            export.Tables.Add(exports);
            DataSet data = proxy.GetCatlogExportData(session, export, true);
            // Logoff comes once the export data is in hand; everything below reads only that data
            // and the file.
            proxy.Logoff(session);
            foreach (DataTable table in data.Tables) {
                // Empty tables are left out of the summary.
                if (table.Rows.Count > 0)
                    Console.WriteLine("GetCatlogExportData: " + table.TableName + ", " + table.Rows.Count + " row(s)");
            }

            // Write the .prx (an existing file is overwritten only if the user says so in the box
            // that asks), then read it back as the client's import does.
            ProsperoDefExporter exporter = new ProsperoDefExporter();
            exporter.ExportProsperoDefinitions(file, data);
            Console.WriteLine("ExportProsperoDefinitions: " + file);

            DataSet read = exporter.ReadImportDefinitions(file);
            Print("ReadImportDefinitions", read, "report_id", "set_id", "name", "label", "line_name", "column_name");
            if (read.Tables.Contains("ReportList")) {
                foreach (DataRow row in read.Tables["ReportList"].Rows)
                    Print("GetReportDefinition " + row["report_id"], exporter.GetReportDefinition(file, Convert.ToInt32(row["report_id"])), "name", "label", "lines_name", "columns_name", "header_row_num", "center_text", "segment_code00", "line_name");
            }
            if (read.Tables.Contains("LinesList")) {
                foreach (DataRow row in read.Tables["LinesList"].Rows)
                    Print("GetLineDefinition " + row["set_id"], exporter.GetLineDefinition(file, Convert.ToInt32(row["set_id"])), "name", "sequence", "code", "label", "segment_code00", "segment_code01", "line_formula", "formula");
            }
            if (read.Tables.Contains("ColumnsList")) {
                foreach (DataRow row in read.Tables["ColumnsList"].Rows)
                    Print("GetColumnDefinition " + row["set_id"], exporter.GetColumnDefinition(file, Convert.ToInt32(row["set_id"])), "name", "sequence", "code", "label", "book_code", "year", "period");
            }
            // The row count of the first table of GetSegmentDef gives the segments, numbered from
            // 0 by position: three rows ask GetSegmentItems for 0, 1 and 2.
            DataSet segments = exporter.GetSegmentDef(file);
            Print("GetSegmentDefinition", exporter.GetSegmentDefinition(file), "code", "label");
            if (segments.Tables.Count > 0) {
                for (int segment = 0; segment < segments.Tables[0].Rows.Count; segment++) {
                    DataSet items = exporter.GetSegmentItems(file, segment);
                    Print("GetSegmentItems " + segment, items, "parent_id", "code", "label", "name", "is_root");
                    if (!items.Tables.Contains("SummaryItems"))
                        continue;
                    // Each summary item's parent_id, not its code, is what GetTreeItems takes; the
                    // code only labels the output.
                    foreach (DataRow summary in items.Tables["SummaryItems"].Rows)
                        Print("GetTreeItems " + segment + " " + summary["code"], exporter.GetTreeItems(file, segment, Convert.ToInt32(summary["parent_id"])), "code", "multiplier", "code_start", "code_end");
                }
            }
            Print("GetNumberFormats", exporter.GetNumberFormats(file), "format_name", "format_string");
            Print("GetBookCodes", exporter.GetBookCodes(file), "label", "comment");
            return 0;
        }

        /// <summary>
        /// Builds the one-row SessionTable that the service calls take: SessionId a decimal
        /// placeholder of 0, ActivityType -1, empty activity strings and the login name as
        /// WindowsUserName.
        /// </summary>
        static DataSet NewSession(int entity, int iUser, string user) {
            DataTable table = new DataTable("SessionTable");
            table.Columns.Add("SessionId", typeof(decimal));
            table.Columns.Add("Entity", typeof(int));
            table.Columns.Add("User", typeof(int));
            table.Columns.Add("ActivityType", typeof(int));
            table.Columns.Add("ActivityString1", typeof(string));
            table.Columns.Add("ActivityString2", typeof(string));
            table.Columns.Add("ActivityFeature", typeof(string));
            table.Columns.Add("WindowsUserName", typeof(string));
            table.Rows.Add(0m, entity, iUser, -1, "", "", "", user);
            DataSet session = new DataSet();
            session.Tables.Add(table);
            return session;
        }

        // Each table with its rows, the given columns that it has.
        static void Print(string what, DataSet set, params string[] columns) {
            foreach (DataTable table in set.Tables) {
                Console.WriteLine(what + ": " + table.TableName + ", " + table.Rows.Count + " row(s)");
                foreach (DataRow row in table.Rows) {
                    string line = "";
                    // Columns the table lacks are skipped, so a row with none of them prints as an
                    // empty line. Values are joined with " | " after a two-space indent, e.g. name
                    // and label give "  Sales | Sales report".
                    foreach (string column in columns) {
                        if (table.Columns.Contains(column))
                            line += (line.Length > 0 ? " | " : "  ") + row[column];
                    }
                    Console.WriteLine(line);
                }
            }
        }
    }
}
