// Stand-in for a MIP host, as MIPAPIConnector (002_DorraTra) calls it: the log-in and log-out of the
// security API and the v1 REST resources under /mip/, which want the session's authorization-token
// header; lists answer {"data":[..],"total":n,"totalRecords":n}, filtered by filter[field][op]=value
// (eq ne gt ge lt le) and paged by page[size] and page[number] (pages count from 1; 0 is the first).
//
// A GL link points at it with its server http://127.0.0.1:<port>/mip and its database name (log-in
// address) http://127.0.0.1:<port>/mip/api/security/login; its user and password log in, its client
// secret is the organisation.
//
// Data folder: <data folder>/mip/
//   credentials.json      {"username":..,"password":..,"org":..}: the only ones that get a token
//   SegmentIds.json       the chart's segments (id, title, displayOrder)
//   ChartOfAccounts.json  the segments' codes (segmentId, code, title, glType)
//   AccountGLTypeIds.json the GL account types (id, title)
//   budgetversions.json   the budget versions (displayName, description)
//   sessions.json         the budget sessions (sessionId, date, budgetVersion, ...)
//   GeneralLedger.json, Budget.json  posted GL and budget lines (id, sessionId, documentNumber,
//                         documentType, effectiveDate, description, accountNumber, dimensions
//                         [{code, valueCode}], debitAmount, creditAmount)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace ErpStandIn
{
	public sealed class MIPRoutes : IErpRoutes
	{
		private const string Connector = "mip";
		private readonly Tokens tokens = new Tokens();

		public void Register(Router router)
		{
			router.Add("POST", "/mip/api/security/login", Login);
			router.Add("POST", "/mip/api/security/logout", Logout);
			router.Add("GET", "/mip/api/v1/maintain/ChartOfAccounts/Lookups/(?<name>SegmentIds|AccountGLTypeIds)", r => Authorized(r, () => List(r, r.Match.Groups["name"].Value)));
			router.Add("GET", "/mip/api/v1/maintain/ChartOfAccounts", r => Authorized(r, () => List(r, "ChartOfAccounts")));
			router.Add("GET", "/mip/api/v1/administration/budgetversions", r => Authorized(r, () => List(r, "budgetversions")));
			router.Add("GET", "/mip/api/v1/transactions/budgettransactions/sessions", r => Authorized(r, () => List(r, "sessions")));
			router.Add("GET", "/mip/api/v1/transactions/budgettransactions/sessions/(?<id>[^/]+)", r => Authorized(r, () => Session(r)));
			router.Add("GET", "/mip/api/v1/recursiveTransactions/(?<name>GeneralLedger|Budget)/posted", r => Authorized(r, () => List(r, r.Match.Groups["name"].Value)));
		}

		private ErpResponse Login(ErpRequest request)
		{
			JObject known = request.Data.Read(Connector, "credentials") as JObject;
			JToken body = JToken.Parse(string.IsNullOrWhiteSpace(request.Body) ? "{}" : request.Body);
			if (body.Type == JTokenType.String)
				body = JToken.Parse((string)body);
			foreach (string field in new[] { "username", "password", "org" })
				if (known == null || (string)body[field] != (string)known[field])
					return ErpResponse.Json(new JObject { ["message"] = "Invalid user name, password or organization." }, 401);
			return ErpResponse.Json(new JObject { ["AccessToken"] = tokens.Give() });
		}

		private ErpResponse Logout(ErpRequest request)
		{
			tokens.Drop(request.Headers["authorization-token"] ?? "");
			return ErpResponse.Json(new JObject());
		}

		private ErpResponse Authorized(ErpRequest request, Func<ErpResponse> answer)
		{
			if (!tokens.Holds(request.Headers["authorization-token"] ?? ""))
				return ErpResponse.Json(new JObject { ["message"] = "Not authorized." }, 401);
			return answer();
		}

		private static ErpResponse Session(ErpRequest request)
		{
			JObject row = request.Data.Rows(Connector, "sessions").FirstOrDefault(r => string.Equals((string)r["sessionId"], request.Match.Groups["id"].Value, StringComparison.OrdinalIgnoreCase));
			return row == null ? ErpResponse.Json(new JObject { ["message"] = "Session not found." }, 404) : ErpResponse.Json(new JObject { ["data"] = row });
		}

		// filter[field][op]=value as an OData $filter over the rows, then the page asked for.
		private static ErpResponse List(ErpRequest request, string name)
		{
			var tests = new List<string>();
			foreach (KeyValuePair<string, string> q in request.Query)
			{
				Match m = Regex.Match(q.Key, @"^filter\[(?<field>[^\]]+)\]\[(?<op>[^\]]+)\]$");
				if (m.Success)
					tests.Add(m.Groups["field"].Value + " " + m.Groups["op"].Value.ToLowerInvariant() + " " + (Regex.IsMatch(q.Value, @"^-?\d") ? q.Value : "'" + q.Value.Replace("'", "''") + "'"));
			}
			List<JObject> rows = OData.Filter(request.Data.Rows(Connector, name), string.Join(" and ", tests)).ToList();
			int size, number;
			IEnumerable<JObject> page = rows;
			if (int.TryParse(request.Q("page[size]"), out size) && size > 0)
				page = rows.Skip((int.TryParse(request.Q("page[number]"), out number) && number > 1 ? number - 1 : 0) * size).Take(size);
			return ErpResponse.Json(new JObject { ["data"] = new JArray(page), ["total"] = rows.Count, ["totalRecords"] = rows.Count });
		}
	}
}
