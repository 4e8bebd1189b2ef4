using System;

namespace DorraTra
{
    /// <summary>
    /// Replica af BC Accounting Periods tabellen, udtrukket med key 'systemId'.
    /// </summary>
    public class BCAccountingPeriods
    {
        /// <summary>
        /// Key of the replica; the property names with underscores follow the source table's field
        /// names, so renaming them breaks the mapping.
        /// </summary>
        public string systemId { get; set; }
        public DateTime Starting_Date { get; set; }
        public string Name { get; set; }
        public bool New_Fiscal_Year { get; set; }
        public bool Closed { get; set; }
        public bool Date_Locked { get; set; }
        public string Average_Cost_Period { get; set; }
        public string Average_Cost_Calc_Type { get; set; }
    }
}
