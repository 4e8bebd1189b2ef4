/*
 * Plain data holder for the retained earnings and YTD net income account values.
 */
namespace DorraTra
{
    public class KineticSetup
    {
        public string RetainedEarningsAccount { get; set; }
        public string YTDNetIncomeAccount { get; set; }
    }
}
