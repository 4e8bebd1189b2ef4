namespace DorraTra
{
    public class MIPBudgetNames
    {
        /// <summary>
        /// A missing displayName stays null, so check it before using it as a key.
        /// </summary>
        public string displayName { get; set; }
        public string description { get; set; }
    }

}
