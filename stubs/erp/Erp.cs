// Stand-in for the ERP hosts that 002_DorraTra's connectors call over HTTP. The real hosts can't be
// had here, so this one small program answers the routes that the connectors call, as they call
// them, from the data files of a folder that a test or trial writes; no answer is fixed in its code.
//
//     mono stubs/erp/bin/ErpStandIn.exe <data folder> [port]
//
// It listens on 127.0.0.1 only, on the port given or (none, or 0) a free one, and prints one line
// first: "ERP stand-in on http://127.0.0.1:<port>/ serving <folder>". It runs until killed.
//
// This file is the common part: the listener, the routing, the bearer tokens, the data folder and
// the OData query helpers. Each connector's routes are in a file of their own (Acumatica.cs, ...): a class that
// implements IErpRoutes, found by reflection, registering its routes under its own path prefix and
// reading its data from its own subfolder (<data folder>/<connector>/<name>.json, a JSON array of
// rows, or a JSON object).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpStandIn
{
	// One connector's routes.
	public interface IErpRoutes
	{
		void Register(Router router);
	}

	// A request as the routes see it: the path (unescaped, doubled slashes collapsed), the query and
	// form fields (unescaped; names without case), the headers, and the route's regex groups.
	public sealed class ErpRequest
	{
		public string Method;
		public string Path;
		public Dictionary<string, string> Query;
		public Dictionary<string, string> Form;
		public string Body;
		public WebHeaderCollection Headers;
		public Match Match;
		public DataFolder Data;

		public string Q(string name)
		{
			string value;
			return Query.TryGetValue(name, out value) ? value : null;
		}

		public string Bearer()
		{
			string value = Headers["Authorization"] ?? "";
			return value.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? value.Substring(7).Trim() : null;
		}

		// name=value pairs split on '&' ('+' is a space); an empty or nameless pair is skipped.
		public static Dictionary<string, string> Fields(string text)
		{
			var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string pair in (text ?? "").Split('&'))
			{
				int eq = pair.IndexOf('=');
				string name = Unescape(eq < 0 ? pair : pair.Substring(0, eq)).Trim();
				if (name.Length > 0)
					fields[name] = eq < 0 ? "" : Unescape(pair.Substring(eq + 1));
			}
			return fields;
		}

		private static string Unescape(string text)
		{
			return Uri.UnescapeDataString(text.Replace('+', ' '));
		}
	}

	public sealed class ErpResponse
	{
		public int Status = 200;
		public string ContentType = "application/json; charset=utf-8";
		public string Body = "";

		public static ErpResponse Json(JToken body, int status = 200)
		{
			return new ErpResponse { Status = status, Body = body.ToString(Formatting.None) };
		}

		public static ErpResponse Text(string body, int status = 200)
		{
			return new ErpResponse { Status = status, ContentType = "text/plain; charset=utf-8", Body = body };
		}

		public static ErpResponse Error(int status, string message)
		{
			return Json(new JObject { ["error"] = new JObject { ["code"] = status.ToString(), ["message"] = message } }, status);
		}
	}

	// The bearer tokens that one connector's stand-in has given out, and its OAuth token endpoint.
	public sealed class Tokens
	{
		private readonly HashSet<string> given = new HashSet<string>();

		// A new token, held from now on.
		public string Give()
		{
			string token = Guid.NewGuid().ToString("N");
			lock (given)
				given.Add(token);
			return token;
		}

		public bool Holds(string token)
		{
			lock (given)
				return token != null && given.Contains(token);
		}

		public void Drop(string token)
		{
			lock (given)
				given.Remove(token);
		}

		// The token endpoint: a grant_type other than grantType gives 400 unsupported_grant_type, a form
		// field of fields missing or unlike the connector's credentials.json gives refusal; else a new
		// token in the answer that answer makes of it.
		public ErpResponse Grant(ErpRequest request, string connector, string grantType, string[] fields, ErpResponse refusal, Func<string, JObject> answer)
		{
			JObject known = request.Data.Read(connector, "credentials") as JObject;
			if (request.Form.ContainsKey("grant_type") && request.Form["grant_type"] != grantType)
				return ErpResponse.Json(new JObject { ["error"] = "unsupported_grant_type" }, 400);
			foreach (string field in fields)
			{
				string value;
				if (known == null || !request.Form.TryGetValue(field, out value) || value != (string)known[field])
					return refusal;
			}
			return ErpResponse.Json(answer(Give()));
		}
	}

	// Routes: a method and a regex over the whole path (case does not count); the first match answers.
	public sealed class Router
	{
		private readonly List<Tuple<string, Regex, Func<ErpRequest, ErpResponse>>> routes = new List<Tuple<string, Regex, Func<ErpRequest, ErpResponse>>>();

		public void Add(string method, string pattern, Func<ErpRequest, ErpResponse> handler)
		{
			routes.Add(Tuple.Create(method, new Regex("^" + pattern + "$", RegexOptions.IgnoreCase), handler));
		}

		public ErpResponse Answer(ErpRequest request)
		{
			foreach (var route in routes)
			{
				Match match = route.Item2.Match(request.Path);
				if (match.Success && string.Equals(route.Item1, request.Method, StringComparison.OrdinalIgnoreCase))
				{
					request.Match = match;
					return route.Item3(request);
				}
			}
			return ErpResponse.Error(404, "No route for " + request.Method + " " + request.Path);
		}
	}

	// The data folder: <root>/<connector>/<name>.json, read afresh on every request, so that a test
	// or trial can change a file between two calls.
	public sealed class DataFolder
	{
		public readonly string Root;

		public DataFolder(string root)
		{
			Root = Path.GetFullPath(root);
		}

		public JToken Read(string connector, string name)
		{
			string file = Path.Combine(Root, connector, name + ".json");
			if (!File.Exists(file))
			{
				// Names as the connector spells them; the file's case need not match.
				string folder = Path.Combine(Root, connector);
				file = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.json").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) : null;
				if (file == null)
					return null;
			}
			return JToken.Parse(File.ReadAllText(file));
		}

		public List<JObject> Rows(string connector, string name)
		{
			JArray rows = Read(connector, name) as JArray;
			return rows == null ? new List<JObject>() : rows.OfType<JObject>().ToList();
		}
	}

	// OData v4 queries over rows: $filter (eq ne gt ge lt le, and or not, parentheses; string,
	// number, date, null and enumeration Type'Member' literals; Nav/Field paths), $select (with the
	// $expand fields), $skip, $top, /$count, and Name('key') for one row
	// (the key is the row's first field), after any parents Parent('key')/. Strings compare without
	// case, as the ERPs' databases do.
	public static class OData
	{
		public static ErpResponse Serve(ErpRequest request, string connector, string resource, string contextBase)
		{
			// Parents such as Company('X')/ before the entity set are passed over: a data folder
			// holds one company.
			Match m = Regex.Match(resource, @"^([^/(]+\([^)]*\)/)*(?<name>[^/(]+)(\((?<key>[^)]*)\))?(?<count>/\$count)?/?$");
			if (!m.Success)
				return ErpResponse.Error(404, "No resource " + resource);
			string name = m.Groups["name"].Value;
			List<JObject> rows = request.Data.Rows(connector, name);
			if (m.Groups["key"].Success)
			{
				string key = m.Groups["key"].Value.Trim('\'');
				JObject row = rows.FirstOrDefault(r => r.Properties().Any() && string.Equals(r.Properties().First().Value.ToString(), key, StringComparison.OrdinalIgnoreCase));
				if (row == null)
					return ErpResponse.Error(404, name + "(" + key + ") not found");
				JObject one = Select(row, request.Q("$select"));
				one.AddFirst(new JProperty("@odata.context", contextBase + "$metadata#" + name + "/$entity"));
				return ErpResponse.Json(one);
			}
			string select = request.Q("$select");
			if (!string.IsNullOrWhiteSpace(select) && !string.IsNullOrWhiteSpace(request.Q("$expand")))
				select += "," + request.Q("$expand");
			IEnumerable<JObject> found = Filter(rows, request.Q("$filter"));
			if (m.Groups["count"].Success)
				return ErpResponse.Text(found.Count().ToString(CultureInfo.InvariantCulture));
			int skip, top;
			if (int.TryParse(request.Q("$skip"), out skip))
				found = found.Skip(skip);
			if (int.TryParse(request.Q("$top"), out top))
				found = found.Take(top);
			var value = new JArray(found.Select(r => Select(r, select)));
			return ErpResponse.Json(new JObject { ["@odata.context"] = contextBase + "$metadata#" + name, ["value"] = value });
		}

		public static JObject Select(JObject row, string select)
		{
			if (string.IsNullOrWhiteSpace(select))
				return (JObject)row.DeepClone();
			var result = new JObject();
			foreach (string field in select.Split(','))
			{
				JProperty p = row.Properties().FirstOrDefault(x => string.Equals(x.Name, field.Trim(), StringComparison.OrdinalIgnoreCase));
				if (p != null && result[p.Name] == null)
					result.Add(p.Name, p.Value.DeepClone());
			}
			return result;
		}

		public static IEnumerable<JObject> Filter(IEnumerable<JObject> rows, string filter)
		{
			if (string.IsNullOrWhiteSpace(filter))
				return rows;
			var parser = new FilterParser(filter);
			Func<JObject, bool> test = parser.Parse();
			return rows.Where(test).ToList();
		}

		private sealed class FilterParser
		{
			private readonly List<string> tokens = new List<string>();
			private int at;

			public FilterParser(string text)
			{
				foreach (Match m in Regex.Matches(text, @"'(?:[^']|'')*'|\(|\)|[^\s()]+"))
					tokens.Add(m.Value);
			}

			public Func<JObject, bool> Parse()
			{
				Func<JObject, bool> test = Or();
				if (at < tokens.Count)
					throw new FormatException("Unexpected '" + tokens[at] + "' in $filter");
				return test;
			}

			private bool Next(string word)
			{
				if (at < tokens.Count && string.Equals(tokens[at], word, StringComparison.OrdinalIgnoreCase))
				{
					at++;
					return true;
				}
				return false;
			}

			private Func<JObject, bool> Or()
			{
				Func<JObject, bool> left = And();
				while (Next("or"))
				{
					Func<JObject, bool> a = left, b = And();
					left = r => a(r) || b(r);
				}
				return left;
			}

			private Func<JObject, bool> And()
			{
				Func<JObject, bool> left = Unary();
				while (Next("and"))
				{
					Func<JObject, bool> a = left, b = Unary();
					left = r => a(r) && b(r);
				}
				return left;
			}

			private Func<JObject, bool> Unary()
			{
				if (Next("not"))
				{
					Func<JObject, bool> inner = Unary();
					return r => !inner(r);
				}
				if (Next("("))
				{
					Func<JObject, bool> inner = Or();
					if (!Next(")"))
						throw new FormatException("Missing ')' in $filter");
					return inner;
				}
				if (at + 3 > tokens.Count)
					throw new FormatException("Incomplete comparison in $filter");
				Func<JObject, object> left = Operand(tokens[at++]);
				string op = tokens[at++].ToLowerInvariant();
				Func<JObject, object> right = Operand(tokens[at++]);
				return r => Compare(left(r), op, right(r));
			}

			private static Func<JObject, object> Operand(string token)
			{
				if (token.StartsWith("'"))
				{
					string text = token.Substring(1, token.Length - 2).Replace("''", "'");
					return r => text;
				}
				if (token == "null")
					return r => null;
				Match enumeration = Regex.Match(token, @"^[A-Za-z_][\w.]*'((?:[^']|'')*)'$");
				if (enumeration.Success)
				{
					string member = enumeration.Groups[1].Value.Replace("''", "'");
					return r => member;
				}
				if (token == "true" || token == "false" || char.IsDigit(token[0]) || token[0] == '-')
					return r => token;
				return r =>
				{
					// A path Nav/Field reads the field of a nested (expanded) object.
					JProperty p = null;
					foreach (string part in token.Split('/'))
					{
						p = r == null ? null : r.Properties().FirstOrDefault(x => string.Equals(x.Name, part, StringComparison.OrdinalIgnoreCase));
						r = p == null ? null : p.Value as JObject;
					}
					return p == null || p.Value.Type == JTokenType.Null ? null : p.Value.Type == JTokenType.Date ? ((DateTime)p.Value).ToString("o") : p.Value.ToString();
				};
			}

			private static bool Compare(object left, string op, object right)
			{
				if (left == null || right == null)
					return op == "eq" ? left == right : op == "ne" && left != right;
				string a = (string)left, b = (string)right;
				int order;
				decimal x, y;
				DateTime d, e;
				if (decimal.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out x) && decimal.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out y))
					order = x.CompareTo(y);
				else if (DateTime.TryParse(a, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out d) && DateTime.TryParse(b, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out e))
					order = d.CompareTo(e);
				else
					order = string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
				switch (op)
				{
					case "eq": return order == 0;
					case "ne": return order != 0;
					case "gt": return order > 0;
					case "ge": return order >= 0;
					case "lt": return order < 0;
					case "le": return order <= 0;
				}
				throw new FormatException("Unknown operator '" + op + "' in $filter");
			}
		}
	}

	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: ErpStandIn.exe <data folder> [port]");
				return 2;
			}
			var data = new DataFolder(args[0]);
			int port = args.Length > 1 ? int.Parse(args[1]) : 0;
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			var router = new Router();
			foreach (Type type in typeof(Program).Assembly.GetTypes().Where(t => typeof(IErpRoutes).IsAssignableFrom(t) && t.IsClass))
				((IErpRoutes)Activator.CreateInstance(type)).Register(router);

			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("ERP stand-in on http://127.0.0.1:" + port + "/ serving " + data.Root);
			Console.Out.Flush();
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				ErpResponse response;
				try
				{
					string raw = context.Request.RawUrl;
					int q = raw.IndexOf('?');
					string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
					var request = new ErpRequest
					{
						Method = context.Request.HttpMethod,
						Path = Regex.Replace(Uri.UnescapeDataString(q < 0 ? raw : raw.Substring(0, q)), "/{2,}", "/"),
						Query = ErpRequest.Fields(q < 0 ? "" : raw.Substring(q + 1)),
						Body = body,
						Form = ErpRequest.Fields(body),
						Headers = (WebHeaderCollection)context.Request.Headers,
						Data = data,
					};
					response = router.Answer(request);
				}
				catch (Exception e)
				{
					response = ErpResponse.Error(400, e.Message);
				}
				Console.WriteLine(context.Request.HttpMethod + " " + context.Request.RawUrl + " -> " + response.Status);
				byte[] bytes = Encoding.UTF8.GetBytes(response.Body);
				context.Response.StatusCode = response.Status;
				context.Response.ContentType = response.ContentType;
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}
	}
}
