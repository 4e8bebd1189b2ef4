// Stand-in for a D365 Finance and Operations host, as D365FOIntegrator (002_DorraTra) calls it: the
// OAuth token endpoint (client credentials, the environment as the resource) and the OData data
// entities under /d365fo/data/.
//
// A GL link points at it with its server http://127.0.0.1:<port>/d365fo/ (the connector adds
// "data"), its database name (token endpoint) http://127.0.0.1:<port>/d365fo/token, and its client
// id and secret.
//
// Data folder: <data folder>/d365fo/
//   credentials.json   {"client_id":..,"client_secret":..}: only this client gets a token
//   <Entity>.json      the rows of each data entity that the connector reads: Companies, Ledgers,
//                      FiscalPeriods, FiscalCalendarPeriodBiEntities, DimensionIntegrationFormats,
//                      MainAccounts, FinancialDimensionValues, BudgetModels, Currencies,
//                      GeneralJournalEntryBiEntities, GeneralJournalAccountEntryBiEntities
using System;
using Newtonsoft.Json.Linq;

namespace ErpStandIn
{
	public sealed class D365FORoutes : IErpRoutes
	{
		private const string Connector = "d365fo";
		private readonly Tokens tokens = new Tokens();

		public void Register(Router router)
		{
			router.Add("POST", "/d365fo/token/?", Token);
			router.Add("GET", "/d365fo/data/(?<resource>.+)", Entities);
		}

		private ErpResponse Token(ErpRequest request)
		{
			return tokens.Grant(request, Connector, "client_credentials", new[] { "client_id", "client_secret" }, ErpResponse.Json(new JObject { ["error"] = "invalid_client", ["error_description"] = "Invalid client secret provided." }, 401),
				token => new JObject { ["token_type"] = "Bearer", ["expires_in"] = "3599", ["resource"] = request.Form.ContainsKey("resource") ? request.Form["resource"] : "", ["access_token"] = token });
		}

		private ErpResponse Entities(ErpRequest request)
		{
			if (!tokens.Holds(request.Bearer()))
				return ErpResponse.Error(401, "Unauthorized");
			return OData.Serve(request, Connector, request.Match.Groups["resource"].Value, "http://" + request.Headers["Host"] + "/d365fo/data/");
		}
	}
}
