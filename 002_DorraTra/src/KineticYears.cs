/*
 * Holds one fiscal year as a string, unlike the int in KineticAccountingPeriods.
 */
namespace DorraTra
{
    public class KineticYears
    {
        public string FiscalYear { get; set; }
    }
}
