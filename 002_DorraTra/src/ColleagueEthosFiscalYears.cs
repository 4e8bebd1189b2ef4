/*
 * Holds one fiscal year with lowercase property names: title, reporting segment, start and end
 * dates, number of periods, year-end adjustment, status and id.
 */
using System;
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using System.Net.NetworkInformation;

using RestSharp;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;

namespace DorraTra
{
    public class ColleagueEthosFiscalYears 
    {

        public string title { get; set; }
        public string reportingSegment { get; set; }
        public DateTime startOn { get; set; }
        public DateTime endOn { get; set; }
        /// <summary>
        /// Defaults to 0 if never set, just as both dates default to DateTime.MinValue.
        /// </summary>
        public int numberOfPeriods { get; set; }
        public string yearEndAdjustment { get; set; }
        public string status { get; set; }
        public string id { get; set; }
    }
}
