/*
 * Plain data holder pairing a budget code ID with its description.
 */
namespace DorraTra
{
    public class KineticBudgetCodes
    {
        public string BudgetCodeID { get; set; }
        public string BudgetCodeDesc { get; set; }
    }
}
