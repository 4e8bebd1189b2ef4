/*
 * Declares plain data holders for ledger records: accounts, companies, currencies, fiscal years
 * and periods, budgets, dimensions, dimension sets and transactions. None has methods or
 * constructors, so every member is public and settable, and starts at its type default (null
 * strings, zero numbers, DateTime.MinValue dates) until code assigns it. The only object link is
 * the dimension array on a transaction; other records relate only through shared values such as
 * Company, AccountingYear or Dimension_Set_ID.
 */
using System;

namespace DorraTra
{
    public class IFSAccount
    {
        public string MainAccountId { get; set; }
        public string Name { get; set; }
        public string MainAccountCategory { get; set; }
        public string AccountCategoryDescription { get; set; }
        public string MainAccountType { get; set; }
        /// <summary>
        /// Kept as text, so whatever the source sends is stored unchecked.
        /// </summary>
        public string DebitCreditDefault { get; set; }
    }

    public class IFSCompany
    {
        public string Company { get; set; }
        public string Name { get; set; }
    }

    public class IFSCurrencies
    {
        public string CurrencyCode { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Rounding is held as a string, so any arithmetic use must parse it first.
        /// </summary>
        public string CurrencyRounding { get; set; }
    }

    public class IFSFiscalYears
    {
        public int AccountingYear { get; set; }
    }

    public class IFSDefaultSettingsLookup
    {
        public string LegalEntityId { get; set; }
        public string FiscalCalendar { get; set; }
        public string ReportingCurrency { get; set; }
        public string ChartOfAccounts { get; set; }

        /// <summary>
        /// The only 64-bit integer in these types; the other numeric ids are 32-bit.
        /// </summary>
        public Int64 LedgerRecId { get; set; }
    }

    public class IFSAccountingPeriods
    {
        public string Company { get; set; }
        public Int32 AccountingYear { get; set; }
        public Int32 AccountingPeriod { get; set; }
        public string LedgerId { get; set; }
        public string Description { get; set; }
        public string PeriodStatus { get; set; }
        /// <summary>
        /// Nothing here checks that DateFrom falls before DateUntil.
        /// </summary>
        public DateTime DateFrom { get; set; }
        public DateTime DateUntil { get; set; }
    }

    public class IFSBudgetNames
    {
        public string BudgetModel { get; set; }
        public string Name { get; set; }
    }

    public class IFSDimensions
    {
        public string Company { get; set; }
        public string CodePart { get; set; }
        public string CodeName { get; set; }
        public string Description { get; set; }
        public string CodePartUsed { get; set; }
        public Int32 MaxNumberOfChar { get; set; }
    }

    public class IFSDimensionValues
    {
        public string DimensionValue { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// A string rather than a bool, so callers compare its text instead of testing a flag.
        /// </summary>
        public string IsTotal { get; set; }        
    }
    
    public class IFSAccountCategories
    {
        public int ReferenceId { get; set; }
        public string MainAccountCategory { get; set; }
        public string Description { get; set; }
        public string MainAccountType { get; set; }
    }

    public class IFSTransactions
    {
        public int id { get; set; }
        public DateTime postingDate { get; set; }
        public string documentNumber { get; set; }
        public string documentType { get; set; }
        public string accountId { get; set; }
        public string accountNumber { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Debit and credit are separate doubles, binary floating point, so 0.1 + 0.2 is not
        /// exactly 0.3; sums of many lines can drift by tiny amounts.
        /// </summary>
        public double debitAmount { get; set; }
        public double creditAmount { get; set; }
        public DateTime lastModifiedDateTime { get; set; }
        /// <summary>
        /// A public field, not a property, and null until assigned, so any loop over it must check
        /// for null first.
        /// </summary>
        public IFSTransDimensions[] dimensions;
    }

    public class IFSTransDimensions
    {
        public string code { get; set; }
        public string displayName { get; set; }
        public string valueCode { get; set; }
        public string valueDisplayName { get; set; }
    }


    public class IFSDimensionFormat
    {
        public string DimensionFormatName { get; set; }
        public string DimensionFormatType { get; set; }
        public string FinancialDimensionFormat { get; set; }
        public string IsActive { get; set; }
    }

    public class IFSDimensionSet
    {
        /// <summary>
        /// Same name and Int32 type as Dimension_Set_ID on IFSBudgetEntries, so entries and set
        /// rows can be matched on it.
        /// </summary>
        public Int32 Dimension_Set_ID { get; set; }
        public string Dimension_Code { get; set; }
        public string Dimension_Value_Code { get; set; }
        public string Dimension_Value_ID { get; set; }
        public string Dimension_Name { get; set; }
        public string Dimension_Value_Name { get; set; }
    }


    public class IFSBudgetEntries
    {
        public int Entry_No { get; set; }
        public string Budget_Name { get; set; }
        public string G_L_Account_No { get; set; }
        public string Business_Unit_Code { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Unlike the transaction amounts this is decimal, which stores base-10 values such as 0.1
        /// exactly.
        /// </summary>
        public decimal Amount { get; set; }
        public Int32 Dimension_Set_ID { get; set; }
    }
}
