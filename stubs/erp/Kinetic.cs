// Stand-in for a Kinetic host, as KineticAPIConnector (002_DorraTra) calls it: the REST v2 OData
// services of one company under /kinetic/odata/<company>/, with HTTP Basic authentication and the
// api-key query parameter on every request.
//
// A GL link points at it with its server http://127.0.0.1:<port>/kinetic/odata/ and its client id the
// company (the connector puts it after the server); its user and password are Basic's, its client
// secret the api-key.
//
// Data folder: <data folder>/kinetic/
//   credentials.json   {"username":..,"password":..,"company":..,"api_key":..}: the only ones let in
//   <Service>.<Set>.json  the rows of each service's set, named by its path with '.' for '/', for
//                      example Erp.BO.CompanySvc.Companies, Erp.BO.FiscalYrSearchSvc.List,
//                      Erp.BO.FiscalPerSearchSvc.List, Erp.BO.CurrencySvc.List,
//                      Erp.BO.COASegmentSearchSvc.List, Erp.BO.COASegValuesSvc.List,
//                      Erp.BO.COAActCatSvc.List, Erp.BO.GLBookSvc.List, Erp.BO.BudgetCodeSvc.List,
//                      Erp.BO.GLPeriodBalanceSvc.GLPeriodBalances, BAQSVC.GARVIZA_GLJrnDtl.Data,
//                      BAQSVC.GARVIZA_GLJrnDtlMnl.Data, BAQSVC.GARVIZA_GLBudgetDtl.Data (a BAQ
//                      without its file is not found)
using System;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ErpStandIn
{
	public sealed class KineticRoutes : IErpRoutes
	{
		private const string Connector = "kinetic";

		public void Register(Router router)
		{
			router.Add("GET", "/kinetic/odata/(?<company>[^/]+)/(?<resource>.+)", Entities);
		}

		private ErpResponse Entities(ErpRequest request)
		{
			JObject known = request.Data.Read(Connector, "credentials") as JObject;
			string basic = request.Headers["Authorization"] ?? "";
			string user = basic.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase) ? Encoding.GetEncoding("ISO-8859-1").GetString(Convert.FromBase64String(basic.Substring(6).Trim())) : null;
			if (known == null || user != (string)known["username"] + ":" + (string)known["password"])
				return ErpResponse.Json(new JObject { ["HttpStatus"] = 401, ["ErrorMessage"] = "Invalid user credentials" }, 401);
			if (request.Q("api-key") != (string)known["api_key"])
				return ErpResponse.Json(new JObject { ["HttpStatus"] = 401, ["ErrorMessage"] = "Invalid API key" }, 401);
			string company = request.Match.Groups["company"].Value;
			if (!string.Equals(company, (string)known["company"], StringComparison.OrdinalIgnoreCase))
				return ErpResponse.Json(new JObject { ["HttpStatus"] = 404, ["ErrorMessage"] = "Company " + company + " not found" }, 404);
			string resource = request.Match.Groups["resource"].Value.Trim('/').Replace('/', '.');
			// A BAQ that the company lacks is not found, as on the host.
			if (resource.StartsWith("BAQSVC.", StringComparison.OrdinalIgnoreCase) && request.Data.Read(Connector, resource) == null)
				return ErpResponse.Json(new JObject { ["HttpStatus"] = 404, ["ErrorMessage"] = "BAQ " + resource + " not found" }, 404);
			return OData.Serve(request, Connector, resource, "http://" + request.Headers["Host"] + "/kinetic/odata/" + company + "/");
		}
	}
}
