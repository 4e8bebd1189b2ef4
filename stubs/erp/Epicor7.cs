// Stand-in for an Epicor 7 host's SQL-over-HTTP query service, as LannetorEpicor7Connector
// (002_DorraTra) calls it: a POST of {"query": <T-SQL>, "db": <database>} under /epicor7/query, with
// the user name as a header whose value is the access key. The query runs on a small SQLite database
// of the stand-in's own, made afresh for each request from the data folder's tables, after the
// SQL Server stand-in's T-SQL translation (stubs/SqlServer/TSql.cs); dbo. is SQL Server's default
// schema and <database>.dbo.<table> names another database's table.
//
// A GL link points at it with its server (the query endpoint) http://127.0.0.1:<port>/epicor7/query
// and its database name: the control database that lists the companies (ewcomp).
//
// Data folder: <data folder>/epicor7/
//   credentials.json        {"user":..,"key":..}: the only header that may query
//   <database>/<table>.json the rows of each table of a database (a table's columns are its rows'
//                           fields; numbers are INTEGER or REAL, text compares without case)
// The answer: {"QueryResult":{"Row":[..rows..]}}, {"QueryResult":{"Row":{..one row..}}} or
// {"QueryResult":null}; a query that fails answers 400 with the error.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace ErpStandIn
{
	public sealed class Epicor7Routes : IErpRoutes
	{
		private const string Connector = "epicor7";

		public void Register(Router router)
		{
			router.Add("POST", "/epicor7/query/?", Query);
		}

		private ErpResponse Query(ErpRequest request)
		{
			JObject known = request.Data.Read(Connector, "credentials") as JObject;
			if (known == null || request.Headers[(string)known["user"] ?? ""] != (string)known["key"])
				return ErpResponse.Text("Unauthorized", 401);
			JObject body = JObject.Parse(request.Body);
			string sql = (string)body["query"] ?? "", db = (string)body["db"] ?? "";
			using (var connection = new SQLiteConnection("Data Source=:memory:"))
			{
				connection.Open();
				try
				{
					Load(connection, request.Data, db, "main");
					sql = Regex.Replace(sql, @"\b(\w+)\.dbo\.(\w+)", m =>
					{
						Load(connection, request.Data, m.Groups[1].Value, m.Groups[1].Value);
						return m.Groups[1].Value + "." + m.Groups[2].Value;
					});
					sql = Regex.Replace(sql, @"\bdbo\.(\w+)", "$1");
					TSqlStatement statement = TSql.Translate(sql).Last();
					var rows = new JArray();
					using (var command = new SQLiteCommand(statement.Sql, connection))
					using (SQLiteDataReader reader = command.ExecuteReader())
						while (reader.Read())
						{
							var row = new JObject();
							for (int i = 0; i < reader.FieldCount; i++)
								row[reader.GetName(i)] = Value(reader.GetValue(i), statement.ColumnTypes != null && i < statement.ColumnTypes.Length ? statement.ColumnTypes[i] : null);
							rows.Add(row);
						}
					JToken result = rows.Count == 0 ? JValue.CreateNull() : new JObject { ["Row"] = rows.Count == 1 ? rows[0] : rows };
					return ErpResponse.Json(new JObject { ["QueryResult"] = result });
				}
				catch (Exception e) when (e is SQLiteException || e is DirectoryNotFoundException)
				{
					return ErpResponse.Text(e.Message, 400);
				}
			}
		}

		// A database's tables from <data folder>/epicor7/<database>/, into the schema given (another
		// database is ATTACHed under its own name, once).
		private static void Load(SQLiteConnection connection, DataFolder data, string database, string schema)
		{
			if (schema != "main")
			{
				using (var list = new SQLiteCommand("select 1 from pragma_database_list where name=@name", connection))
				{
					list.Parameters.AddWithValue("@name", schema);
					if (list.ExecuteScalar() != null)
						return;
				}
				using (var attach = new SQLiteCommand("ATTACH DATABASE ':memory:' AS [" + schema + "]", connection))
					attach.ExecuteNonQuery();
			}
			string folder = Path.Combine(data.Root, Connector, database);
			if (!Directory.Exists(folder))
				throw new DirectoryNotFoundException("Cannot open database \"" + database + "\" requested by the login.");
			foreach (string file in Directory.GetFiles(folder, "*.json"))
			{
				string table = Path.GetFileNameWithoutExtension(file);
				List<JObject> rows = data.Rows(Connector, Path.Combine(database, table));
				var columns = new List<string>();
				var types = new Dictionary<string, string>();
				foreach (JObject r in rows)
					foreach (JProperty p in r.Properties())
					{
						if (!columns.Contains(p.Name))
							columns.Add(p.Name);
						if (!types.ContainsKey(p.Name) && p.Value.Type != JTokenType.Null)
							types[p.Name] = p.Value.Type == JTokenType.Integer || p.Value.Type == JTokenType.Boolean ? "INTEGER" : p.Value.Type == JTokenType.Float ? "REAL" : "TEXT COLLATE NOCASE";
					}
				if (columns.Count == 0)
					continue;
				string name = "[" + schema + "].[" + table + "]";
				using (var create = new SQLiteCommand("CREATE TABLE " + name + " (" + string.Join(", ", columns.Select(c => "[" + c + "] " + (types.ContainsKey(c) ? types[c] : "TEXT COLLATE NOCASE"))) + ")", connection))
					create.ExecuteNonQuery();
				string insert = "INSERT INTO " + name + " VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
				foreach (JObject r in rows)
					using (var command = new SQLiteCommand(insert, connection))
					{
						for (int i = 0; i < columns.Count; i++)
						{
							JToken v = r[columns[i]];
							command.Parameters.AddWithValue("@p" + i, v == null || v.Type == JTokenType.Null ? DBNull.Value : ((JValue)v).Value);
						}
						command.ExecuteNonQuery();
					}
			}
		}

		// A value as SQL Server would give it: a converted datetime as a date.
		private static JToken Value(object value, string type)
		{
			if (value is DBNull)
				return JValue.CreateNull();
			if ((type == "datetime" || type == "date" || type == "smalldatetime") && value is string)
				return new JValue(DateTime.Parse((string)value, CultureInfo.InvariantCulture));
			return new JValue(value);
		}
	}
}
