/*
 * Data holder for one dimension within a dimension set: the set's numeric ID, the dimension code,
 * and the chosen value's code, ID and names.
 */
using System.Runtime.CompilerServices;

namespace DorraTra
{
    /// <summary>
    /// Replica overføring af BC dimension settabellen
    /// </summary>
    public class BCDimensionSet
    {
        public int Dimension_Set_ID { get; set; }
        public string Dimension_Code { get; set; }
        public string Dimension_Value_Code { get; set; }
        public string Dimension_Value_ID { get; set; }
        public string Dimension_Name { get; set; }
        public string Dimension_Value_Name { get; set; }
    }
}
