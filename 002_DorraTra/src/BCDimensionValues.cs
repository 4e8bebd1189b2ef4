using System;

namespace DorraTra
{
    /// <summary>
    /// Replica of BC dimension values table, extracted with odata. Key 'id'.
    /// </summary>
    public class BCDimensionValues
    {
        /// <summary>
        /// Key of the replica. Names mirror the OData fields; code and displayName identify the
        /// value.
        /// </summary>
        public string id { get; set; }
        public string code { get; set; }
        public string displayName { get; set; }
        public DateTime lastModifiedDateTime { get; set; }

    }
}
