/*
 * Describes one dimension format by its name, type and format string, plus an active flag.
 */
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using RestSharp;
using System.Security.Principal;

namespace DorraTra
{
    public class ColleagueEthosDimensionFormat
    {
        public string DimensionFormatName { get; set; }  //string
        public string DimensionFormatType { get; set; }  //string
        public string FinancialDimensionFormat { get; set; }  //string
        /// <summary>
        /// A string, not a bool, so it holds whatever text was assigned as the active value.
        /// </summary>
        public string IsActive { get; set; }  //string
    }
}
