/*
 * Holds one ledger transaction line: posting date, document number and type, account id and
 * number, description, debit and credit amounts, last modification time, and an array of attached
 * dimensions.
 */
using System;
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using RestSharp;

namespace DorraTra
{
    public class ColleagueEthosTransactions
    {
        /// <summary>
        /// A public field, not a property; Newtonsoft.Json still serializes public fields by
        /// default, and it stays null until assigned.
        /// </summary>
        public ColleagueEthosTransDimensions[] dimensions;
        public int id { get; set; }
        public DateTime postingDate { get; set; }
        public string documentNumber { get; set; }
        public string documentType { get; set; }
        public string accountId { get; set; }
        public string accountNumber { get; set; }
        public string description { get; set; }
        public double debitAmount { get; set; }
        public double creditAmount { get; set; }
        public DateTime lastModifiedDateTime { get; set; }
    }

    /// <summary>
    /// Names one dimension and its chosen value, each by a code and a display name.
    /// </summary>
    public class ColleagueEthosTransDimensions
    {
        public string code { get; set; }
        public string displayName { get; set; }
        public string valueCode { get; set; }
        public string valueDisplayName { get; set; }
    }

}
