// Stand-in for a Colleague host, as ColleagueAPIConnector (002_DorraTra) calls it: the OAuth token
// endpoint (client credentials) and the saved JSON exports of the reporting service, under
// /colleague/.
//
// A GL link points at it with its server (export base, no trailing slash)
// http://127.0.0.1:<port>/colleague and its database name (token endpoint)
// http://127.0.0.1:<port>/colleague/token.
//
// Data folder: <data folder>/colleague/
//   credentials.json    {"client_id":..,"client_secret":..}: the only client that gets a token
//   <export>.json       the rows of each export that the connector reads, by the export's id:
//                       fiscal_years, segment1 .. segment4, account_types, transactions,
//                       period_balances, beginning_balances, budgets. An export's q parameter
//                       (field='value') selects rows; its token parameter is the connector's
//                       placeholder and is not checked (the bearer token is).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace ErpStandIn
{
	public sealed class ColleagueRoutes : IErpRoutes
	{
		private const string Connector = "colleague";
		private readonly Tokens tokens = new Tokens();

		// The export ids that the connector's URLs name, and the data file of each.
		private static readonly Dictionary<string, string> Exports = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			["dbd37f9e-1e14-4535-897d-ef8a217695fa"] = "fiscal_years",
			["4637b0ea-ec09-4fc1-b8c8-f5e338dc579a"] = "segment1",
			["4db6a4ad-e16a-4d66-8a2c-13aac1a29005"] = "segment2",
			["e8185301-2f26-49a5-9ba6-c4ca6e660252"] = "segment3",
			["7c4ba6b8-a31e-4226-9c37-ca7037829dd9"] = "segment4",
			["62d6927c-089a-45b8-83b0-fb2c095dc8db"] = "account_types",
			["ad758940-777e-42c2-a303-5071ba91a33f"] = "transactions",
			["da2ade38-6a3e-4883-ab0b-2d996270856d"] = "period_balances",
			["0f3b013d-e9ba-4c02-b5f8-9558bfcc608f"] = "beginning_balances",
			["021b4d94-f867-400a-83c6-0db97b55a914"] = "budgets",
		};

		public void Register(Router router)
		{
			router.Add("POST", "/colleague/token/?", Token);
			router.Add("GET", "/colleague/(?<id>[0-9a-f-]+)/export/json", Export);
		}

		private ErpResponse Token(ErpRequest request)
		{
			return tokens.Grant(request, Connector, "client_credentials", new[] { "client_id", "client_secret" }, ErpResponse.Json(new JObject { ["error"] = "invalid_client" }, 401),
				token => new JObject { ["access_token"] = token, ["expires_in"] = 3600, ["token_type"] = "Bearer" });
		}

		private ErpResponse Export(ErpRequest request)
		{
			if (!tokens.Holds(request.Bearer()))
				return ErpResponse.Json(new JObject { ["message"] = "Unauthorized" }, 401);
			string name;
			if (!Exports.TryGetValue(request.Match.Groups["id"].Value, out name))
				return ErpResponse.Error(404, "No export " + request.Match.Groups["id"].Value);
			// q: field='value' [and ...], as an OData filter.
			string q = request.Q("q");
			string filter = q == null ? null : Regex.Replace(q, @"(\w+)\s*=\s*'", "$1 eq '");
			return ErpResponse.Json(new JArray(OData.Filter(request.Data.Rows(Connector, name), filter)));
		}
	}
}
