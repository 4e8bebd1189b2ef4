/*
 * Plain data holders for ledger transactions. Each MIPTransactions entry carries its posting date,
 * document number and type, account id and number, description, separate debit and credit amounts,
 * and a last-modified timestamp. It also holds an array of MIPTransDimensions, each giving the
 * code, value and display names of one dimension on the entry.
 */
namespace DorraTra
{
    using Newtonsoft.Json;
    using System;

    public class MIPTransactions
    {
        /// <summary>
        /// dimensions is a public field rather than a property and stays null until assigned, so
        /// readers need to check it before iterating.
        /// </summary>
        public MIPTransDimensions[] dimensions;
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

    public class MIPTransDimensions
    {
        public string code { get; set; }
        public string displayName { get; set; }
        public string valueCode { get; set; }
        public string valueDisplayName { get; set; }
    }

}
