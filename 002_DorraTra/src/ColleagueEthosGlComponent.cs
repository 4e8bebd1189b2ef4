/*
 * Describes one general ledger component by its name, length, start position and description.
 */
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using RestSharp;

namespace DorraTra
{
    public class ColleagueEthosGlComponent
    {
        public string ComponentName { get; set; }
        /// <summary>
        /// Both integer properties default to 0 when never set.
        /// </summary>
        public int ComponentLength { get; set; }
        public int StartPosition { get; set; }
        public string Description { get; set; }

    }
}
