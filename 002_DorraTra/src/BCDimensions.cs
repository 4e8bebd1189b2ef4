using System;

namespace DorraTra
{
    /// <summary>
    /// Replica af BC  dimension tabellen, udtrukket med odata. Key 'id'.
    /// </summary>
    public class BCDimensions
    {
        /// <summary>
        /// Key of the replica. Property names match the OData field names, so keep their casing
        /// when editing.
        /// </summary>
        public string id { get; set; }
        public string code { get; set; }
        public string displayName { get; set; }
        public DateTime lastModifiedDateTime { get; set; }
    }
}
