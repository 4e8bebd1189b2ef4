/*
 * Holds the default settings for one legal entity: its fiscal calendar, reporting currency, chart
 * of accounts and ledger record id.
 */
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using RestSharp;

namespace DorraTra
{
    public class ColleagueEthosDefaultSettingsLookup
    {
        public string LegalEntityId { get; set; }  //string
        public string FiscalCalendar { get; set; }  //string
        public string ReportingCurrency { get; set; }  //string
        public string ChartOfAccounts { get; set; }  //string
        /// <summary>
        /// A 64-bit long, unlike the string identifiers above it.
        /// </summary>
        public long LedgerRecId { get; set; }  //long

    }
}
