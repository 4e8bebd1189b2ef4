// Stand-in for an Elite 3E host, as Elite3EConnector (002_DorraTra) calls it: the OAuth token
// endpoint (client credentials, the user name as the scope) and the OData entity sets under
// /elite3e/, which want the token and the instance id (X-3E-InstanceId) on every request.
//
// A GL link points at it with its server (OData base) http://127.0.0.1:<port>/elite3e/odata/ and its
// database name (token endpoint) http://127.0.0.1:<port>/elite3e/oauth/token; its user is the scope,
// its password the instance id.
//
// Data folder: <data folder>/elite3e/
//   credentials.json   {"scope":..,"client_id":..,"client_secret":..,"instance_id":..} and, when the
//                      link gives one, "subscription_key" (x-subscription-key): the only credentials
//                      that are let in
//   <EntitySet>.json   the rows of each entity set that the connector reads: NxUnit, GLSegmentControl
//                      (seg_num, seg_desc, seg_length, SegmentArch: the set of that segment's values),
//                      GLNatural (natural accounts), the SegmentArch sets (GLValue, Description,
//                      SegValTypeList), GLAcct (AcctIndex, UnMaskedAlias: the segment codes one after
//                      another, NxUnit), UnitPeriod, GLType, GLBudgetVersion (with GLBudgetYearRel
//                      {FiscalYear}), GLBudgetAmounts (GLBudgetVersion, Period01..12, GLBudgetLine1
//                      {GLAccount, GLBudget, Currency}), GLFirmSumm, GLDetail, NxCurrencyCode
// Besides the common OData options, $apply=filter(..)/groupby((..)) as the connector asks it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace ErpStandIn
{
	public sealed class Elite3ERoutes : IErpRoutes
	{
		private const string Connector = "elite3e";
		private readonly Tokens tokens = new Tokens();

		public void Register(Router router)
		{
			router.Add("POST", "/elite3e/oauth/token", Token);
			router.Add("GET", "/elite3e/odata/(?<resource>.+)", Entities);
		}

		private ErpResponse Token(ErpRequest request)
		{
			return tokens.Grant(request, Connector, "client_credentials", new[] { "scope", "client_id", "client_secret" }, ErpResponse.Json(new JObject { ["error"] = "invalid_client" }, 400),
				token => new JObject { ["access_token"] = token, ["expires_in"] = 3600, ["token_type"] = "Bearer" });
		}

		private ErpResponse Entities(ErpRequest request)
		{
			JObject known = request.Data.Read(Connector, "credentials") as JObject;
			if (!tokens.Holds(request.Bearer()))
				return ErpResponse.Json(new JObject { ["message"] = "Unauthorized" }, 401);
			if (known == null || request.Headers["X-3E-InstanceId"] != (string)known["instance_id"]
				|| ((string)known["subscription_key"] ?? "") != (request.Headers["x-subscription-key"] ?? ""))
				return ErpResponse.Json(new JObject { ["message"] = "Unknown instance" }, 403);
			string resource = request.Match.Groups["resource"].Value;
			string context = "http://" + request.Headers["Host"] + "/elite3e/odata/";
			if (request.Q("$apply") == null)
				return OData.Serve(request, Connector, resource, context);
			return Apply(request, resource.Trim('/'), context);
		}

		// $apply: filter(expression) and groupby((fields)) one after another, then $skip and $top.
		private static ErpResponse Apply(ErpRequest request, string name, string context)
		{
			IEnumerable<JObject> rows = request.Data.Rows(Connector, name);
			foreach (Match step in Regex.Matches(request.Q("$apply"), @"(?<op>filter|groupby)\((?<arg>(?:[^()]|\((?<d>)|\)(?<-d>))*)\)"))
			{
				string arg = step.Groups["arg"].Value;
				if (step.Groups["op"].Value == "filter")
					rows = OData.Filter(rows, arg);
				else
				{
					string[] fields = arg.Trim('(', ')').Split(',').Select(f => f.Trim()).ToArray();
					rows = rows.Select(r => OData.Select(r, string.Join(",", fields)))
						.GroupBy(r => r.ToString(Newtonsoft.Json.Formatting.None)).Select(g => g.First()).ToList();
				}
			}
			int skip, top;
			if (int.TryParse(request.Q("$skip"), NumberStyles.Integer, CultureInfo.InvariantCulture, out skip))
				rows = rows.Skip(skip);
			if (int.TryParse(request.Q("$top"), NumberStyles.Integer, CultureInfo.InvariantCulture, out top))
				rows = rows.Take(top);
			return ErpResponse.Json(new JObject { ["@odata.context"] = context + "$metadata#" + name, ["value"] = new JArray(rows) });
		}
	}
}
