/*
 * Describes one code part of a company's account dimensions: its code, name, description, whether
 * it is used, and its maximum length.
 */
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using RestSharp;

namespace DorraTra
{
    public class ColleagueEthosDimensions
    {
        public string Company { get; set; }  //string
        public string CodePart { get; set; }  //string
        public string CodeName { get; set; }  //string
        public string Description { get; set; }  //string
        public string CodePartUsed { get; set; }  //string
        /// <summary>
        /// Defaults to 0 when never assigned.
        /// </summary>
        public int MaxNumberOfChar { get; set; }  //int
    }
}
