/*
 * Splits the general ledger layout into two lists of component descriptions, one for major
 * components and one for sub components.
 */
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using System.Collections.Generic;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using RestSharp;

namespace DorraTra
{
    public class ColleagueEthosGeneralLedgerConfig
    {
        /// <summary>
        /// Both lists start null, not empty, until assigned.
        /// </summary>
        public List<ColleagueEthosGlComponent> MajorComponents { get; set; }
        public List<ColleagueEthosGlComponent> SubComponents { get; set; }

    }


}
