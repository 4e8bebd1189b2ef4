// Stand-in for an Acumatica host, as AcumaticaConnector (002_DorraTra) calls it: the OAuth token
// endpoint (password grant) and the OData v4 entity sets, under /acumatica/.
//
// A GL link points at it with its server (OData base) http://127.0.0.1:<port>/acumatica/odata/ and its
// database name (token endpoint) http://127.0.0.1:<port>/acumatica/identity/connect/token.
//
// Data folder: <data folder>/acumatica/
//   credentials.json   {"username":..,"password":..,"client_id":..,"client_secret":..}: the only
//                      credentials that get a token
//   <EntitySet>.json   the rows of each entity set that the connector reads, for example company,
//                      Ledger, Currency, MSXGLSetup, Dimension, Segment, SegmentValue,
//                      PX_Objects_GL_Branch, PX_Objects_GL_Account, PX_Objects_GL_Sub,
//                      PX_Objects_GL_FinPeriods_MasterFinYear, PX_Objects_GL_FinPeriods_MasterFinPeriod,
//                      GLHistory, GLTransaction, GLBudgetLineDetail, AccountClass
using System;
using Newtonsoft.Json.Linq;

namespace ErpStandIn
{
	public sealed class AcumaticaRoutes : IErpRoutes
	{
		private const string Connector = "acumatica";
		private readonly Tokens tokens = new Tokens();

		public void Register(Router router)
		{
			router.Add("POST", "/acumatica/identity/connect/token", Token);
			router.Add("GET", "/acumatica/odata/(?<resource>.+)", Entities);
		}

		private ErpResponse Token(ErpRequest request)
		{
			return tokens.Grant(request, Connector, "password", new[] { "username", "password", "client_id", "client_secret" }, ErpResponse.Json(new JObject { ["error"] = "invalid_grant", ["error_description"] = "invalid_username_or_password" }, 400),
				token => new JObject { ["access_token"] = token, ["expires_in"] = 3600, ["token_type"] = "Bearer", ["scope"] = "api" });
		}

		private ErpResponse Entities(ErpRequest request)
		{
			if (!tokens.Holds(request.Bearer()))
				return ErpResponse.Json(new JObject { ["message"] = "Authorization has been denied for this request." }, 401);
			string context = "http://" + request.Headers["Host"] + "/acumatica/odata/";
			return OData.Serve(request, Connector, request.Match.Groups["resource"].Value, context);
		}
	}
}
