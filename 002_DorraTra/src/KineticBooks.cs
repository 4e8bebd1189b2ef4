/*
 * Plain data holder pairing a book ID with its description.
 */
namespace DorraTra
{
    public class KineticBooks
    {
        public string BookID { get; set; }
        public string Description { get; set; }
    }
}
