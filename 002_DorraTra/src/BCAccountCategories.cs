namespace DorraTra
{
    /// <summary>
    /// Replica af Consolidation systemets konto kategorier
    /// </summary>
    public class BCAccountCategories
    {
        /// <summary>
        /// Entry number of the category row; the underscored names mirror the source field names.
        /// </summary>
        public int Entry_No { get; set; }
        public string Description { get; set; }
        public string Account_Category { get; set; }
    }
}
