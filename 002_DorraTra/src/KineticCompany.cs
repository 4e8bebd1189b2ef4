/*
 * Plain data holder for one company's Company1, Name and FiscalCalendarID values.
 */
namespace DorraTra
{
    public class KineticCompany
    {
        public string Company1 { get; set; }
        public string Name { get; set; }
        public string FiscalCalendarID { get; set; }
    }
}
