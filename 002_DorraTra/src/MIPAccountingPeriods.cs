/*
 * Plain data holder for one accounting period of a company and ledger: year, period number,
 * description, status and date range.
 */
namespace DorraTra
{
    using System;

    public class MIPAccountingPeriods
    {
        public string Company { get; set; }
        public int AccountingYear { get; set; }
        public int AccountingPeriod { get; set; }
        public string LedgerId { get; set; }
        public string Description { get; set; }
        public string PeriodStatus { get; set; }
        /// <summary>
        /// DateFrom and DateUntil are stored as given, with no check that DateFrom comes before
        /// DateUntil.
        /// </summary>
        public DateTime DateFrom { get; set; }
        public DateTime DateUntil { get; set; }
    }

}
