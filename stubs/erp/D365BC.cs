// Stand-in for a D365 Business Central host, as D365BCIntegrator (002_DorraTra) calls it: the OAuth
// token endpoint (client credentials) and, for one tenant and environment, the API (api/v1.0/,
// api/v2.0/) and OData (ODataV4/) entity sets of a company, under /d365bc/.
//
// A GL link points at it with its server http://127.0.0.1:<port>/d365bc/, its database name (token
// endpoint) http://127.0.0.1:<port>/d365bc/token, its user the tenant, its password the
// environment, and its client id and secret; the connector calls
// <server>v2.0/<tenant>/<environment>/api/v2.0/companies and so on.
//
// Data folder: <data folder>/d365bc/
//   credentials.json   {"tenant":..,"environment":..,"client_id":..,"client_secret":..}: only this
//                      client gets a token, and only this tenant and environment answer
//   <EntitySet>.json   the rows of each entity set that the connector reads: companies,
//                      companyInformation, dimensions, dimensionValues (each with the dimensionId
//                      of its dimension), currencies, generalLedgerEntries (each with its
//                      dimensionSetLines), MSXAccountingPeriods, Chart_of_Accounts, MSXBudgetNames,
//                      MSXAccountCategories, DimensionSetEntries, G_LBudgetEntries
using System;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace ErpStandIn
{
	public sealed class D365BCRoutes : IErpRoutes
	{
		private const string Connector = "d365bc";
		private readonly Tokens tokens = new Tokens();

		public void Register(Router router)
		{
			router.Add("POST", "/d365bc/token/?", Token);
			router.Add("GET", "/d365bc/v2\\.0/(?<tenant>[^/]+)/(?<environment>[^/]+)/(?<kind>api/v[0-9.]+|ODataV4)/(?<resource>.+)", Entities);
		}

		private ErpResponse Token(ErpRequest request)
		{
			return tokens.Grant(request, Connector, "client_credentials", new[] { "client_id", "client_secret" }, ErpResponse.Json(new JObject { ["error"] = "invalid_client", ["error_description"] = "Invalid client secret provided." }, 401),
				token => new JObject { ["token_type"] = "Bearer", ["expires_in"] = 3599, ["access_token"] = token });
		}

		private ErpResponse Entities(ErpRequest request)
		{
			if (!tokens.Holds(request.Bearer()))
				return ErpResponse.Error(401, "The credentials provided are incorrect");
			JObject known = request.Data.Read(Connector, "credentials") as JObject;
			if (known == null || !string.Equals(request.Match.Groups["tenant"].Value, (string)known["tenant"], StringComparison.OrdinalIgnoreCase)
				|| !string.Equals(request.Match.Groups["environment"].Value, (string)known["environment"], StringComparison.OrdinalIgnoreCase))
				return ErpResponse.Error(404, "No environment " + request.Match.Groups["tenant"].Value + "/" + request.Match.Groups["environment"].Value);
			string resource = request.Match.Groups["resource"].Value;
			// A dimension's values: those rows of dimensionValues that carry its id.
			Match values = Regex.Match(resource, @"dimensions\((?<id>[^)]*)\)/dimensionValues(?<rest>(/\$count)?/?)$", RegexOptions.IgnoreCase);
			if (values.Success)
			{
				string filter = request.Q("$filter");
				request.Query["$filter"] = "dimensionId eq '" + values.Groups["id"].Value.Trim('\'') + "'" + (string.IsNullOrWhiteSpace(filter) ? "" : " and (" + filter + ")");
				resource = "dimensionValues" + values.Groups["rest"].Value;
			}
			string path = request.Path;
			string context = "http://" + request.Headers["Host"] + path.Substring(0, path.Length - request.Match.Groups["resource"].Value.Length);
			return OData.Serve(request, Connector, resource, context);
		}
	}
}
