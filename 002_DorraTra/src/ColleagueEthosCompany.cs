/*
 * Holds one company record with lowercase property names: title, code, phone number, id and a
 * nested address object.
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
    public class ColleagueEthosCompany 
    {

        public string title { get; set; }  //string
        public string code { get; set; }  //string
        /// <summary>
        /// Typed as ColleagueEthosAddress, so the address sits in its own object rather than in
        /// flat strings.
        /// </summary>
        public ColleagueEthosAddress address { get; set; }  //ColleagueEthosAddress
        public string phoneNumber { get; set; }  //string
        public string id { get; set; }  //string
    }
}
