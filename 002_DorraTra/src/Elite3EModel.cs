namespace DorraTra
{
    public class Elite3ECompany
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public string Currency { get; set; }
        public string FisStartMonthList { get; set; }
    }

    public class Elite3EBooks
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }

    public class Elite3EBudgetCodes
    {
        /// <summary>
        /// Named as an ID but kept as text, so compare it as a string.
        /// </summary>
        public string GLBudgetVersionID { get; set; }
        public string GLBudget { get; set; }
        public string BudgetVersionName { get; set; }
    }

    public class Elite3EDimensions
    {
        /// <summary>
        /// seg_num and seg_length are ints, so a missing one reads as 0.
        /// </summary>
        public int seg_num { get; set; }
        public string seg_desc { get; set; }
        public int seg_length { get; set; }
        public string SegmentArch { get; set; }
    }
}
