/*
 * Plain data holder for one dimension value, with its description and a text flag marking totals.
 */
namespace DorraTra
{
    public class MIPDimensionValues
    {
        public string DimensionValue { get; set; }
        public string Description { get; set; }
        public string IsTotal { get; set; }
    }

}
