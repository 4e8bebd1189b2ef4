/*
 * Pairs a budget model code with its name, both strings that stay null until assigned.
 */
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using RestSharp;

namespace DorraTra
{
    public class ColleagueEthosBudgetNames
    {
        public string BudgetModel { get; set; } //string
        public string Name { get; set; }  //string
    }
}
