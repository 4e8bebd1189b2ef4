namespace DorraTra
{
    public class MIPSegDef
    {
        public int id { get; set; }
        public string title { get; set; }
        /// <summary>
        /// A missing displayOrder reads as 0, so such entries sort first in ascending order.
        /// </summary>
        public int displayOrder { get; set; }
    }

}
