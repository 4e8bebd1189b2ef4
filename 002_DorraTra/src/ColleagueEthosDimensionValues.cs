/*
 * Holds one dimension value with its description and a string flag that marks whether the value is
 * a total.
 */
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using RestSharp;

namespace DorraTra
{
    public class ColleagueEthosDimensionValues
    {
        public string DimensionValue { get; set; }  //string
        public string Description { get; set; }  //string
        public string IsTotal { get; set; }  //string
    }
}
