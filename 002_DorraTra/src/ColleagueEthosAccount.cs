/*
 * Holds one ledger account record as six string properties: its id, name, category and category
 * description, account type and default debit or credit side.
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
    public class ColleagueEthosAccount 
    {

        /// <summary>
        /// Like every property here it stays null until assigned.
        /// </summary>
        public string MainAccountId { get; set; }  //string
        public string Name { get; set; }  //string
        public string MainAccountCategory { get; set; }  //string
        public string AccountCategoryDescription { get; set; }  //string
        public string MainAccountType { get; set; }  //string
        public string DebitCreditDefault { get; set; }  //string
    }
}
