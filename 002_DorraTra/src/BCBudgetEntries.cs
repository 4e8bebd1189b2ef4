using System;

namespace DorraTra
{
    /// <summary>
    /// Replica of BC G/L budget entries; the underscored names mirror the source field names.
    /// </summary>
    public class BCBudgetEntries
    {
        public int Entry_No { get; set; }
        public string Budget_Name { get; set; }
        public string G_L_Account_No { get; set; }
        public string Business_Unit_Code { get; set; }
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
        public int Dimension_Set_ID { get; set; }
    }
}
