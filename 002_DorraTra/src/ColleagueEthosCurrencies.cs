/*
 * Holds one currency: its code, its description and its rounding setting.
 */
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using System.Net.NetworkInformation;

using RestSharp;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;

namespace DorraTra
{
    public class ColleagueEthosCurrencies 
    {
        public string CurrencyCode { get; set; }  //string
        public string Description { get; set; }  //string
        /// <summary>
        /// Stored as a string rather than a numeric type.
        /// </summary>
        public string CurrencyRounding { get; set; }  //string
    }
}
