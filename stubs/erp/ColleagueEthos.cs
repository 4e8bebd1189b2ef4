// Stand-in for a Colleague Ethos host, as ColleagueEthosAPIConnector (002_DorraTra) calls it: the
// auth endpoint (an API key as the bearer, the token as plain text) and the Ethos API resources,
// under /ethos/.
//
// A GL link points at it with its server (API base, with the trailing slash)
// http://127.0.0.1:<port>/ethos/ and its database name (auth endpoint)
// http://127.0.0.1:<port>/ethos/auth; the link's client secret is the API key.
//
// Data folder: <data folder>/ethos/
//   credentials.json    {"api_key":..}: the only key that gets a token
//   <resource>.json     each resource by the last part of its path: institution-employers,
//                       general-ledger (api/configuration/general-ledger, a JSON object),
//                       fiscal-years, fiscal-periods, accounting-string-subcomponents,
//                       accounting-string-subcomponent-values, financial-document-types,
//                       ledger-activities. Lists page with offset and limit (an empty page is
//                       "[]"); a criteria parameter such as fiscalYear={"fiscalYear":{"id":".."}}
//                       keeps the rows whose fiscalYear.id is that id. A page that holds a row
//                       with "rejected": true answers 400, as the API does for a record it cannot
//                       give.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ErpStandIn
{
	public sealed class ColleagueEthosRoutes : IErpRoutes
	{
		private const string Connector = "ethos";
		private readonly Tokens tokens = new Tokens();

		public void Register(Router router)
		{
			router.Add("POST", "/ethos/auth/?", Auth);
			router.Add("GET", "/ethos/api/(?<resource>[^?]+?)/?", Resource);
		}

		private ErpResponse Auth(ErpRequest request)
		{
			JObject known = request.Data.Read(Connector, "credentials") as JObject;
			if (known == null || request.Bearer() != (string)known["api_key"])
				return ErpResponse.Text("Unauthorized", 401);
			return ErpResponse.Text(tokens.Give());
		}

		private ErpResponse Resource(ErpRequest request)
		{
			if (!tokens.Holds(request.Bearer()))
				return ErpResponse.Json(new JObject { ["message"] = "Unauthorized" }, 401);
			string name = request.Match.Groups["resource"].Value.Split('/').Last();
			JToken data = request.Data.Read(Connector, name);
			if (data is JObject)
				return ErpResponse.Json(data);
			IEnumerable<JObject> rows = request.Data.Rows(Connector, name);
			foreach (KeyValuePair<string, string> q in request.Query)
			{
				JObject criteria;
				try { criteria = q.Value.TrimStart().StartsWith("{") ? JObject.Parse(q.Value) : null; }
				catch (Newtonsoft.Json.JsonException) { return ErpResponse.Error(400, "Bad criteria " + q.Key); }
				if (criteria != null)
					foreach (JProperty p in criteria.Properties())
					{
						string id = (string)p.Value["id"];
						rows = rows.Where(r => r[p.Name] is JObject && string.Equals((string)r[p.Name]["id"], id, StringComparison.OrdinalIgnoreCase)).ToList();
					}
			}
			int offset, limit;
			if (int.TryParse(request.Q("offset"), out offset))
				rows = rows.Skip(offset);
			if (int.TryParse(request.Q("limit"), out limit))
				rows = rows.Take(limit);
			if (rows.Any(r => (bool?)r["rejected"] == true))
				return ErpResponse.Error(400, "A record of " + name + " cannot be read");
			return ErpResponse.Json(new JArray(rows));
		}
	}
}
