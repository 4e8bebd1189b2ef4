using System;
using System.Data;

namespace TorviToExample {
    /// <summary>
    /// Logs on to the middle tier through the TorviTo proxy, reads a little and logs off.
    /// Usage: TorviToExample.exe url [user] [password] [entity]
    /// </summary>
    static class Program {
        static int Main(string[] args) {
            // Exit codes are 2 for usage, 1 for any failure, and 0 when every call succeeds.
            if (args.Length < 1) {
                Console.Error.WriteLine("usage: TorviToExample.exe <middle tier url> [user] [password] [entity]");
                return 2;
            }
            string user = args.Length > 1 ? args[1] : "admin";
            string password = args.Length > 2 ? args[2] : "admin";
            // Parsed before the try block, so a FormatException here is not caught by the handler
            // below.
            int entity = args.Length > 3 ? int.Parse(args[3]) : 0;

            try {
                return Run(args[0], user, password, entity);
            } catch (Exception e) {
                // A SOAP fault carries the server's stack trace; its first line says what failed.
                Console.Error.WriteLine("failed: " + e.Message.Split('\n')[0]);
                return 1;
            }
        }

        static int Run(string url, string user, string password, int entity) {
            TorviTo.DalsaNex proxy = new TorviTo.DalsaNex();
            proxy.Url = url;
            // GetVersion takes no session, so it runs before logon and confirms the URL reaches
            // the service.
            Console.WriteLine("GetVersion: " + proxy.GetVersion());

            // Log on: the user row, then a session set as the middle tier's ParseSessionSet reads it.
            DataSet users = proxy.GetUsersWithLogin(entity, user, password, false);
            // Exactly one row is required. No match and several matches both stop here.
            if (users.Tables.Count == 0 || users.Tables[0].Rows.Count != 1) {
                Console.Error.WriteLine("GetUsersWithLogin: no user " + user + " in entity " + entity);
                return 1;
            }
            // A direct cast, so user_id must arrive as an int column.
            int iUser = (int)users.Tables[0].Rows[0]["user_id"];
            Console.WriteLine("GetUsersWithLogin: user_id " + iUser + ", " + users.Tables[0].Rows[0]["fullname"]);

            DataSet session = NewSession(entity, iUser, user);
            // The session id comes from KeepAlive. A value of 0 is taken to mean no session.
            decimal sessionId = proxy.KeepAlive(session, Environment.MachineName, iUser);
            Console.WriteLine("KeepAlive: session " + sessionId);
            if (sessionId == 0) {
                Console.Error.WriteLine("KeepAlive: no session");
                return 1;
            }
            // Written back into the same row so that every later call carries the new id.
            session.Tables[0].Rows[0]["SessionId"] = sessionId;
            int setup = proxy.SetupSession(session, true, 0);
            Console.WriteLine("SetupSession: " + setup);

            Print("GetEntities", proxy.GetEntities(session, false), "entity_id", "entity_code", "name");
            Print("GetUsers", proxy.GetUsers(session, false), "user_id", "username", "fullname");

            // Logoff runs before the exit code is chosen, so a negative SetupSession result still
            // closes the session.
            proxy.Logoff(session);
            Console.WriteLine("Logoff: done");
            return setup < 0 ? 1 : 0;
        }

        /// <summary>
        /// Builds a one-row session table. SessionId stays 0 until KeepAlive returns the real id.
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
            // Values go in by position, so they must follow the column order above. 0m matches the
            // decimal SessionId column.
            table.Rows.Add(0m, entity, iUser, -1, "", "", "", user);
            DataSet session = new DataSet();
            session.Tables.Add(table);
            return session;
        }

        static void Print(string what, DataSet set, params string[] columns) {
            foreach (DataTable table in set.Tables) {
                Console.WriteLine(what + ": " + table.TableName + ", " + table.Rows.Count + " row(s)");
                foreach (DataRow row in table.Rows) {
                    string line = "";
                    foreach (string column in columns) {
                        // A column the reply lacks prints as an empty cell, so one column list
                        // works for any table.
                        line += (line.Length > 0 ? " | " : "  ") + (table.Columns.Contains(column) ? row[column] : "");
                    }
                    Console.WriteLine(line);
                }
            }
        }
    }
}
