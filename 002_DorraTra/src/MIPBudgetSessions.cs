/*
 * MIPBudgetSessions holds a budget session's summary: ids, status, dates, audit users, document
 * count and total amount. MIPBudgetSessionItem holds a fuller set of per-session settings,
 * including payables, receivables, currency revaluation, encumbrance and credit card options. Both
 * classes keep their dates and timestamps as strings, so any parsing or formatting is left to the
 * code that reads them. The trailing comments record the value type each field is expected to
 * hold.
 */
namespace DorraTra
{
    using System;

    public class MIPBudgetSessions
    {
        public string transactionSourceId { get; set; }

        public string sessionId { get; set; }

        public string status { get; set; }

        public string description { get; set; }

        /// <summary>
        /// Kept as a string rather than a DateTime, so setting it enforces no date format.
        /// </summary>
        public string date { get; set; } // <string>

        public string postedStatus { get; set; }

        public string sessionGuid { get; set; }

        public string sessionAddDate { get; set; }

        public string sessionUpdateDate { get; set; } //: < string >,
        public string sessionAddUser { get; set; } //: < string >,
        public string sessionUpdateUser { get; set; } //: < string >,
        /// <summary>
        /// Count and amount are numeric here, but MIPBudgetSessionItem holds totalDocuments as a
        /// string, so copying between the two needs a conversion.
        /// </summary>
        public Int32 totalDocuments { get; set; } // < number >,
        public Double totalAmount { get; set; } // < number>
    }


    /// <summary>
    /// No member refers to MIPBudgetSessions; the two classes only share field names such as
    /// sessionId and sessionGuid.
    /// </summary>
    public class MIPBudgetSessionItem
    {
        public string sessionId { get; set; }

        public string status { get; set; }

        public string postedStatus { get; set; }

        public string description { get; set; } // < string >,
        public string date { get; set; } //: < string >,
        public string apSystemCheckDate { get; set; } //: < string >,
        /// <summary>
        /// Each bool flag in this class is false on a new instance until it is assigned.
        /// </summary>
        public bool useOriginalEffectiveDate { get; set; } //: < boolean >,
        /// <summary>
        /// The name newEffectiveDat is used as it stands, so any mapping by property name must
        /// match that exact spelling.
        /// </summary>
        public string newEffectiveDat { get; set; } //: < string >,
        public string totalDocuments { get; set; } //: < string >,
        public double totalAmount { get; set; } //: < number >,
        public string lastUpdatedDate { get; set; }//: < string >,
        public bool markPosted { get; set; }
        public string transactionSourceId { get; set; }//: < string >,
        public string apCashAccountId { get; set; } // <string>
        public string arBillingCalculationId { get; set; } //: < string >,
        public string budgetVersion { get; set; } // < string >,
        public bool apSystemOverrideElectronicPayments { get; set; } // < boolean >,
        public string apSystemPrintOrder { get; set; } // < string >,
        public bool arInvoiceVoid { get; set; } // < boolean >,
        public string currencyType { get; set; } // < string >,
        public string currencyRateType { get; set; } // < string >,
        public string currencyRevalueDate { get; set; }//: < string >,
        public string currencyRevalueRateType { get; set; }//: < string >,
        public bool currencyRevalueCashAccounts { get; set; }//: < boolean >,
        public bool currencyRevalueAccountsPayableAccounts { get; set; } //: < boolean >,
        public bool currencyRevalueAccountsReceivableAccounts { get; set; } //: < boolean >,
        public bool encumbranceAutoCloseReversal { get; set; } //: < boolean >,
        public string encumbranceAutoCloseReversalDate { get; set; }//: < string >,
        public string creditCardId { get; set; }//: < string >,
        public string creditCardDescription { get; set; } // < string >,
        public string cashAccountId { get; set; } // < string >,
        public string sessionGuid { get; set; }// : < string >,
        public string sessionUpdateDate { get; set; } //: < string >,
        public string sessionAddDate { get; set; } // <string>
        public string sessionAddUser { get; set; } // < string >,
        public string sessionUpdateUser { get; set; } // < string >
    }

}
