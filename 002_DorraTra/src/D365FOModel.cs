/*
 * Declares plain data holders for accounts, companies, fiscal years and periods, budgets,
 * dimensions, currencies and transactions, with public get/set properties and no behavior. Nothing
 * here validates or links records. The only nesting is FOTransactions, which carries an array of
 * FOTransDimensions. Until assigned, value-typed members such as dates, ids and amounts keep their
 * defaults, while strings and the array stay null.
 */
using System;

namespace DorraTra
{
    public class FOAccount
    {
        public string MainAccountId { get; set; }

        public string Name { get; set; }

        public string MainAccountCategory { get; set; }

        public string AccountCategoryDescription { get; set; }

        public string MainAccountType { get; set; }

        public string DebitCreditDefault { get; set; }
    }
    public class FOCompany
    {
        public string DataArea { get; set; }

        public string Name { get; set; }


    }
    public class FOFiscalYears
    {
        public string FiscalYear { get; set; }
    }
    public class FODefaultSettingsLookup
    {
        public string LegalEntityId { get; set; }

        public string FiscalCalendar { get; set; }

        public string ReportingCurrency { get; set; }

        public string ChartOfAccounts { get; set; }

        /// <summary>
        /// This is a 64-bit integer, unlike the int ids elsewhere in the file, so copying it into
        /// an int needs an explicit cast and can lose high bits.
        /// </summary>
        public System.Int64 LedgerRecId { get; set; }
    }
    public class FOAccountingPeriods
    {
        /// <summary>
        /// DateTime is a value type, so an unset date here reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string FiscalYear { get; set; }

        public string PeriodName { get; set; }

        public string Type { get; set; }
    }
    public class FOBudgetNames
    {
        public string BudgetModel { get; set; }

        public string Name { get; set; }
    }
    public class FODimensions
    {
        public string id { get; set; }

        public string code { get; set; }

        public string displayName { get; set; }

        public DateTime lastModifiedDateTime { get; set; }
    }
    public class FODimensionValues
    {
        public string DimensionValue { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The flag is text, not bool, so checks must compare string values and allow for null.
        /// </summary>
        public string IsTotal { get; set; }
    }
    public class FOAccountCategories
    {
        /// <summary>
        /// This is an int, so an unset value reads as 0.
        /// </summary>
        public int ReferenceId { get; set; }

        public string MainAccountCategory { get; set; }

        public string Description { get; set; }

        public string MainAccountType { get; set; }
    }
    public class FOTransactions
    {
        /// <summary>
        /// This is a public field, not a property, so code that looks only at properties will not
        /// see it. It is null until assigned, so callers must check before iterating.
        /// </summary>
        public FOTransDimensions[] dimensions;

        public int id { get; set; }

        public DateTime postingDate { get; set; }

        public string documentNumber { get; set; }

        public string documentType { get; set; }

        public string accountId { get; set; }

        public string accountNumber { get; set; }

        public string description { get; set; }

        /// <summary>
        /// The debit and credit amounts are double, while FOBudgetEntries.Amount is decimal. C#
        /// requires an explicit conversion to combine them.
        /// </summary>
        public double debitAmount { get; set; }

        public double creditAmount { get; set; }

        public DateTime lastModifiedDateTime { get; set; }
    }
    public class FOTransDimensions
    {
        public string code { get; set; }

        public string displayName { get; set; }

        public string valueCode { get; set; }

        public string valueDisplayName { get; set; }
    }
    public class FODimensionFormat
    {
        public string DimensionFormatName { get; set; }

        public string DimensionFormatType { get; set; }

        public string FinancialDimensionFormat { get; set; }

        /// <summary>
        /// Like IsTotal, this flag is a string, so tests on it compare text.
        /// </summary>
        public string IsActive { get; set; }
    }
    public class FODimensionSet
    {
        public int Dimension_Set_ID { get; set; }

        public string Dimension_Code { get; set; }

        public string Dimension_Value_Code { get; set; }

        public string Dimension_Value_ID { get; set; }

        public string Dimension_Name { get; set; }

        public string Dimension_Value_Name { get; set; }
    }
    public class FOCurrencies
    {
        public string CurrencyCode { get; set; }

        public string Name { get; set; }

        public string Symbol { get; set; }

        /// <summary>
        /// The count is held as a string, so arithmetic on it needs parsing first.
        /// </summary>
        public string DecimalsCount_MX { get; set; }
    }
    public class FOBudgetEntries
    {
        public int Entry_No { get; set; }

        public string Budget_Name { get; set; }

        public string G_L_Account_No { get; set; }

        public string Business_Unit_Code { get; set; }

        public DateTime Date { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Like FODimensionSet.Dimension_Set_ID, this is an int, so the two compare without
        /// conversion.
        /// </summary>
        public int Dimension_Set_ID { get; set; }
    }
}
