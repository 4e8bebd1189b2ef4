/*
 * Holds one account category: an integer reference id plus its category code, description and
 * account type as strings.
 */
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using RestSharp;

namespace DorraTra
{
    public class ColleagueEthosAccountCategories
    {
        /// <summary>
        /// Defaults to 0 when never assigned.
        /// </summary>
        public int ReferenceId { get; set; }  //int
        public string MainAccountCategory { get; set; }  //string
        public string Description { get; set; }  //string
        public string MainAccountType { get; set; }  //string

    }
}
