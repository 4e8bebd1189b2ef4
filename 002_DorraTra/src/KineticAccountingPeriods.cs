/*
 * Plain data holder for one accounting period, with no logic of its own.
 */
namespace DorraTra
{
    public class KineticAccountingPeriods
    {
        public string Company { get; set; }
        public string FiscalCalendarID { get; set; }
        public int FiscalYear { get; set; }
        public int FiscalPeriod { get; set; }
        /// <summary>
        /// Dates stay strings here, so no parsing or format check happens.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
    }
}
