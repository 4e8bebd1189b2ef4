/*
 * Holds one accounting period of a company ledger: its year and period numbers, ledger id,
 * description, status and the date range it covers.
 */
using System;
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using RestSharp;

namespace DorraTra
{
    public class ColleagueEthosAccountingPeriods
    {
        public string Company { get; set; } //string
        public int AccountingYear { get; set; }  //int
        public int AccountingPeriod { get; set; }  //int
        public string LedgerId { get; set; } //string
        public string Description { get; set; }  //string
        public string PeriodStatus { get; set; }    //string
        /// <summary>
        /// DateFrom and DateUntil are DateTime values that default to DateTime.MinValue if never
        /// set.
        /// </summary>
        public DateTime DateFrom { get; set; }  //DateTime
        public DateTime DateUntil { get; set; }  //DateTime
    }

}
