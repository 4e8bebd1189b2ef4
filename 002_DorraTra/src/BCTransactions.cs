/*
 * Holds one ledger transaction: posting date, document, account, debit and credit amounts, and the
 * dimensions attached to it.
 */
using System;

namespace DorraTra
{
    /// <summary>
    /// Replica of BC transaction table, extracted with Odata. Key 'id'.
    /// </summary>
    public class BCTransactions
    {
        /// <summary>
        /// This is a public field rather than a property; each entry is one dimension and its value
        /// on this transaction.
        /// </summary>
        public BCTransDimensions[] dimensions;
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
}
