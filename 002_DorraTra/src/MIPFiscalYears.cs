/*
 * Plain data holder for a fiscal year: title, reporting segment, start and end dates, period
 * count, year-end adjustment, status and id.
 */
namespace DorraTra
{
    using System;

    public class MIPFiscalYears
    {
        public string title { get; set; }
        public string reportingSegment { get; set; }
        public DateTime startOn { get; set; }
        public DateTime endOn { get; set; }
        /// <summary>
        /// numberOfPeriods is stored on its own and is not derived from startOn and endOn.
        /// </summary>
        public int numberOfPeriods { get; set; }
        public string yearEndAdjustment { get; set; }
        public string status { get; set; }
        public string id { get; set; }
    }

}
