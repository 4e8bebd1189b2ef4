/*
 * Plain data holder pairing a numeric reference id with an account category, its description and
 * account type.
 */
namespace DorraTra
{
    public class MIPAccountCategories
    {
        public int ReferenceId { get; set; }
        public string MainAccountCategory { get; set; }
        public string Description { get; set; }
        public string MainAccountType { get; set; }
    }

}
