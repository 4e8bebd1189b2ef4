/*
 * Plain data holder for one main account record: its id, name, category and category description,
 * account type and default debit or credit side.
 */
namespace DorraTra
{
    public class MIPAccount
    {
        public string MainAccountId { get; set; }
        public string Name { get; set; }
        public string MainAccountCategory { get; set; }
        public string AccountCategoryDescription { get; set; }
        public string MainAccountType { get; set; }
        public string DebitCreditDefault { get; set; }
    }
}
