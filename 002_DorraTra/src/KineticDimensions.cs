namespace DorraTra
{
    public class KineticDimensions
    {
        public int SegmentNbr { get; set; }
        public string SegmentName { get; set; }
        public string Abbreviation { get; set; }
        public int MaxLength { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// A string, not a bool, so compare its value as text.
        /// </summary>
        public string UseRefEntity { get; set; }
    }
}
