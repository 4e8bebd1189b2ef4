/*
 * Plain data classes that Newtonsoft.Json fills from the ERP's OData and REST responses, one class
 * per record shape the connector reads. Each JsonProperty name must equal the response key
 * exactly, because the serializer matches keys by whole name and does not follow dotted paths. The
 * connector turns each element of an OData "value" array into one of these classes and then copies
 * the properties into DataTable rows or SQL parameters. None of them holds logic or shared state.
 */
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;
using RestSharp;
using RestSharp.Authenticators;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorraTra
{
    /// <summary>
    /// Tax setup flags as a response returns them; TaxPendingMode stays raw text, so any check
    /// against its values is left to the reader.
    /// </summary>
    public class ACTaxSetup
    {
        [JsonProperty("TaxPending")]
        public bool TaxPending { get; set; }

        [JsonProperty("TaxAgencyRequired")]
        public bool TaxAgencyRequired { get; set; }

        [JsonProperty("TaxPendingMode")]
        public string TaxPendingMode { get; set; }
    }
    /// <summary>
    /// Has public fields with no attributes, so Newtonsoft maps the JSON keys book_code and id by
    /// the field names themselves, and the match depends on those exact names.
    /// </summary>
    public class BudgetSegments
    {
        public string book_code;
        public int id;
    }
    /// <summary>
    /// Wraps a single boolean Result key from a rebuild call's reply.
    /// </summary>
    public class ACRebuildResult
    {
        [JsonProperty("Result")]
        public bool Result { get; set; }
    }
    /// <summary>
    /// Wraps the State flag of a login reply; a reply without the key leaves it false.
    /// </summary>
    public class ACLoginResult
    {
        [JsonProperty("State")]
        public bool State { get; set; }
    }

    public class ACSource
    {
        [JsonProperty("@odata.id")]
        public string odataid { get; set; }
    }
    /// <summary>
    /// Balance row whose amounts stay strings, so numeric parsing and sign handling fall to whoever
    /// reads the object.
    /// </summary>
    public class ACBalance
    {
        [JsonProperty("Account")]
        public string Account { get; set; }

        /// <summary>
        /// "Sub.SubAccountSegment.Value" is matched as one literal key, so a reply that nests the
        /// value as separate objects leaves Sub null.
        /// </summary>
        [JsonProperty("Sub.SubAccountSegment.Value")]
        public string Sub { get; set; }

        [JsonProperty("FinPeriodNbr")]
        public string FinPeriodNbr { get; set; }

        [JsonProperty("AmountCredit")]
        public string AmountCredit { get; set; }

        [JsonProperty("AmountDebit")]
        public string AmountDebit { get; set; }

        [JsonProperty("OpenBalance")]
        public string OpenBalance { get; set; }
    }
    /// <summary>
    /// Same account and sub keys as ACBalance, but with Credit, Debit and OpeningBalance names, and
    /// OpeningBalance lands in the property OpenBalance.
    /// </summary>
    public class ACBalanceFornax
    {
        [JsonProperty("Account")]
        public string Account { get; set; }

        [JsonProperty("Sub.SubAccountSegment.Value")]
        public string Sub { get; set; }

        [JsonProperty("Credit")]
        public string Credit { get; set; }

        [JsonProperty("Debit")]
        public string Debit { get; set; }

        [JsonProperty("OpeningBalance")]
        public string OpenBalance { get; set; }

        /// <summary>
        /// LastModified is a non-nullable DateTime, so a JSON null here makes deserialization throw
        /// unless the caller ignores nulls.
        /// </summary>
        [JsonProperty("LastModified")]
        public DateTime LastModified { get; set; }
    }

    /// <summary>
    /// One row of the Segment entity; GetSegmentDef reads it with NullValueHandling.Ignore, so a
    /// missing Length or SegmentID stays 0.
    /// </summary>
    public class ACSegmentKey
    {
        [JsonProperty("DimensionID")]
        public string DimensionID { get; set; }

        [JsonProperty("Descr")]
        public string Descr { get; set; }

        [JsonProperty("Length")]
        public int Length { get; set; }

        [JsonProperty("SegmentID")]
        public int SegmentID { get; set; }
    }
    public class ACSegment
    {
        [JsonProperty("Value")]
        public string Value { get; set; }

        [JsonProperty("Descr")]
        public string Descr { get; set; }

        [JsonProperty("Active")]
        public string Active { get; set; }
    }
    /// <summary>
    /// Wraps an OData collection: the "value" array becomes items, one ACSegment per element.
    /// </summary>
    public class ACSEvens
    {
        [JsonProperty("value")]
        public List<ACSegment> items { get; set; }
    }
    public class GLScope
    {
        [JsonProperty("environment")]
        public string environment { get; set; }
    }

    public class GLScopesValue
    {
        [JsonProperty("RetainedEarningsAccount")]
        public string RetainedEarningsAccount { get; set; }

        [JsonProperty("YTDNetIncomeAccount")]
        public string YTDNetIncomeAccount { get; set; }
    }

    /// <summary>
    /// GetEarningsAccounts fills this from the GL setup reply and then trims trailing spaces from
    /// both codes.
    /// </summary>
    public class GLSetup
    {
        [JsonProperty("RetainedEarningsAccount")]
        public string RetainedEarningsAccount { get; set; }

        [JsonProperty("YTDNetIncomeAccount")]
        public string YTDNetIncomeAccount { get; set; }
    }

    public class ACYears
    {

        [JsonProperty("Year")]
        public string Year { get; set; }
    }

    /// <summary>
    /// GetCompany sets these fields one by one, and GetCompanies uses LegalName when AcctName is
    /// empty.
    /// </summary>
    public class ACCompany
    {
        [JsonProperty("AcctCD")]
        public string AcctCD { get; set; }

        [JsonProperty("AcctName")]
        public string AcctName { get; set; }

        [JsonProperty("LegalName")]
        public string LegalName { get; set; }

        [JsonProperty("BaseCuryID")]
        public string BaseCuryID { get; set; }
    }

    /// <summary>
    /// One financial period; the dates are parsed into DateTime here, and GetCalendar writes them
    /// back into string columns.
    /// </summary>
    public class ACAccountingPeriods
    {

        [JsonProperty("FinYear")]
        public string FinYear { get; set; }

        [JsonProperty("PeriodNbr")]
        public string PeriodNbr { get; set; }

        [JsonProperty("Descr")]
        public string Descr { get; set; }

        [JsonProperty("StartDate")]
        public DateTime StartDate { get; set; }

        [JsonProperty("FinDate")]
        public DateTime FinDate { get; set; }
    }

    public class ACCurrencies
    {

        [JsonProperty("CuryID")]
        public string CuryID { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        [JsonProperty("CurySymbol")]
        public string CurySymbol { get; set; }

        /// <summary>
        /// Decimal places stay as text; Integrate treats an empty value as 0 and otherwise runs it
        /// through int.Parse.
        /// </summary>
        [JsonProperty("DecimalPlaces")]
        public string DecimalPlaces { get; set; }
    }

    public class ACDimensions
    {

        [JsonProperty("DimensionID")]
        public string DimensionID { get; set; }

        [JsonProperty("Descr")]
        public string Descr { get; set; }

        [JsonProperty("Length")]
        public int Length { get; set; }
    }

    /// <summary>
    /// LedgerID stays a string here; GetBooks stores it in an Int32 column, which converts it.
    /// </summary>
    public class ACBooks
    {

        [JsonProperty("LedgerCD")]
        public string LedgerCD { get; set; }

        [JsonProperty("Descr")]
        public string Descr { get; set; }

        [JsonProperty("LedgerID")]
        public string LedgerID { get; set; }
    }

    public class ACAccountCategories
    {
        [JsonProperty("@odata.etag")]
        public string DatEtag { get; set; }

        [JsonProperty("Descr")]
        public string Descr { get; set; }

        [JsonProperty("Type")]
        public string Type { get; set; }

        [JsonProperty("AccountClassID")]
        public string AccountClassID { get; set; }

        [JsonProperty("CreatedDateTime")]
        public DateTime CreatedDateTime { get; set; }

    }
}
