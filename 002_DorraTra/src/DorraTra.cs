/*
 * Declares plain data-holding types for general-ledger records: accounts, companies, currencies,
 * fiscal years, default ledger settings, accounting periods, budget names, dimensions and their
 * values, account categories, posted transactions, dimension formats and dimension sets. None has
 * methods or shared state; each is a set of public get/set members that a caller fills and reads,
 * which suits Json.NET deserialization, whose namespace is imported here. The only link between
 * types is that a transaction holds an array of transaction-dimension entries.
 */
using Newtonsoft.Json;
using System;

using DorraTra;
using RestSharp;
using System.Data.OleDb;
using System.Linq.Expressions;

namespace DorraTra {
    public class VELVAVANAccount {
        public String MainAccountId { get; set; }
        public String Name { get; set; }
        public String MainAccountCategory { get; set; }
        public String AccountCategoryDescription { get; set; }
        public String MainAccountType { get; set; }
        /// <summary>
        /// The account type, category and debit/credit default are kept as free text, so no allowed
        /// set of values is enforced here.
        /// </summary>
        public String DebitCreditDefault { get; set; }
    }
    public class VELVAVANCompany {
        public String Company { get; set; }
        public String Name { get; set; }
    }
    public class VELVAVANCurrencies {
        public String CurrencyCode { get; set; }
        public String Description { get; set; }
        /// <summary>
        /// Rounding is held as text, not a number, so a caller must parse it before using it to
        /// round amounts.
        /// </summary>
        public String CurrencyRounding { get; set; }
    }
    public class VELVAVANFiscalYears {
        /// <summary>
        /// This is an int, so an unset year reads as 0.
        /// </summary>
        public int fiscalYear { get; set; }
    }
    public class VELVAVANDefaultSettingsLookup {
        public String LegalEntityId { get; set; }
        public String FiscalCalendar { get; set; }
        public String ReportingCurrency { get; set; }
        public String ChartOfAccounts { get; set; }
        /// <summary>
        /// The 64-bit type lets record identifiers beyond the Int32 range fit.
        /// </summary>
        public Int64 LedgerRecId { get; set; }
    }
    public class VELVAVANAccountingPeriods {
        public String Company { get; set; }
        public int AccountingYear { get; set; }
        public int AccountingPeriod { get; set; }
        public String LedgerId { get; set; }
        public String Description { get; set; }
        public String PeriodStatus { get; set; } 
        /// <summary>
        /// DateTime is a value type, so unset dates read as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateFrom { get; set; }
        public DateTime DateUntil { get; set; }
    }
    public class VELVAVANBudgetNames {
        public String BudgetModel { get; set; }
        public String Name { get; set; }
    }
    public class VELVAVANDimensions {
        public String Company { get; set; }
        public String CodePart { get; set; }
        public String CodeName { get; set; }
        public String Description { get; set; }
        public String CodePartUsed { get; set; }
        public int MaxNumberOfChar { get; set; }
    }
    public class VELVAVANDimensionValues {
        public String DimensionValue { get; set; }
        public String Description { get; set; }
        public String IsTotal { get; set; }
    }
    public class VELVAVANAccountCategories {
        public Int32 ReferenceId { get; set; }
        public String MainAccountCategory { get; set; }
        public String Description { get; set; }
        public String MainAccountType { get; set; }
    }
    public class VELVAVANTransactions
    {
        public Int32 id { get; set; }
        public System.DateTime postingDate { get; set; }
        public String documentNumber { get; set; }
        public String documentType { get; set; }
        public String accountId { get; set; }
        public String accountNumber { get; set; }
        public String description { get; set; }
        /// <summary>
        /// Debit and credit are separate values that each default to 0, so one line carries both
        /// sides.
        /// </summary>
        public Double debitAmount { get; set; }
        public Double creditAmount { get; set; }
        public System.DateTime lastModifiedDateTime { get; set; }
        /// <summary>
        /// This is a public field, not a property; Json.NET reads and writes public fields by
        /// default, and the array stays null until assigned.
        /// </summary>
        public VELVAVANTransDimensions[] dimensions;
    }
    public class VELVAVANTransDimensions
    {
        public String code { get; set; }
        public String displayName { get; set; }
        public String valueCode { get; set; }
        public String valueDisplayName { get; set; }
    }
    public class VELVAVANDimensionFormat {
        public string DimensionFormatName { get; set; }
        public string DimensionFormatType { get; set; }
        public string FinancialDimensionFormat { get; set; }
        public string IsActive { get; set; }
    }
    public class VELVAVANDimensionSet {
        /// <summary>
        /// Json.NET matches these underscore names only to keys spelled the same, ignoring case.
        /// </summary>
        public Int32 Dimension_Set_ID { get; set; }
        public String Dimension_Code { get; set; }
        public String Dimension_Value_Code { get; set; }
        public String Dimension_Value_ID { get; set; }
        public String Dimension_Name { get; set; }
        public String Dimension_Value_Name { get; set; }
    }
}
