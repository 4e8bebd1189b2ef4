/*
 * MIPDimensionFormat names a financial dimension format and holds its type, its format text and an
 * active flag. MIPDimensionSet links one dimension set id to a dimension code and a value, along
 * with their ids and names.
 */
namespace DorraTra
{
    using Newtonsoft.Json;
    using RestSharp;

    public class MIPDimensionFormat
    {
        public string DimensionFormatName { set; get; }
        public string DimensionFormatType { set; get; }
        public string FinancialDimensionFormat { set; get; }
        /// <summary>
        /// IsActive is a string rather than a bool, so callers compare it as text.
        /// </summary>
        public string IsActive { set; get; }
    }

    public class MIPDimensionSet
    {
        public int Dimension_Set_ID { set; get; }
        public string Dimension_Code { set; get; }
        public string Dimension_Value_Code { set; get; }
        public string Dimension_Value_ID { set; get; }
        public string Dimension_Name { set; get; }
        public string Dimension_Value_Name { set; get; }
    }
}
