// Stand-in for an IFS Cloud host, as IFSAPIConnector (002_DorraTra) calls it: the OAuth token
// endpoint (client credentials) and the OData projections (<Service>.svc/<EntitySet>) under
// /ifs/projection/.
//
// A GL link points at it with its server http://127.0.0.1:<port>/ifs/projection, its database
// name (token endpoint) http://127.0.0.1:<port>/ifs/token, and its client id and secret.
//
// Data folder: <data folder>/ifs/
//   credentials.json   {"client_id":..,"client_secret":..}: only this client gets a token
//   <EntitySet>.json   the rows of each entity set that the connector reads, whichever projection
//                      serves it: CompanySet, AccountingYearSet, Reference_AccPeriodLedgerInfo,
//                      CurrencyCodeSet, AccountingCodePartsSet, Reference_AccountingCodePartValueLov,
//                      AccountTypes, GenLedVoucherRows, GLBalances, ConsolBalancesSecuredQuerySet
using System;
using Newtonsoft.Json.Linq;

namespace ErpStandIn
{
	public sealed class IFSRoutes : IErpRoutes
	{
		private const string Connector = "ifs";
		private readonly Tokens tokens = new Tokens();

		public void Register(Router router)
		{
			router.Add("POST", "/ifs/token/?", Token);
			router.Add("GET", "/ifs/projection/(?<service>[^/]+\\.svc)/(?<resource>.+)", Entities);
		}

		private ErpResponse Token(ErpRequest request)
		{
			return tokens.Grant(request, Connector, "client_credentials", new[] { "client_id", "client_secret" }, ErpResponse.Json(new JObject { ["error"] = "unauthorized_client", ["error_description"] = "Invalid client or Invalid client credentials" }, 401),
				token => new JObject { ["access_token"] = token, ["expires_in"] = 300, ["token_type"] = "Bearer", ["scope"] = request.Form.ContainsKey("scope") ? request.Form["scope"] : "" });
		}

		private ErpResponse Entities(ErpRequest request)
		{
			if (!tokens.Holds(request.Bearer()))
				return ErpResponse.Error(401, "Unauthorized");
			string service = request.Match.Groups["service"].Value;
			return OData.Serve(request, Connector, request.Match.Groups["resource"].Value, "http://" + request.Headers["Host"] + "/ifs/projection/" + service + "/");
		}
	}
}
