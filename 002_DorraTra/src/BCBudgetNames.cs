namespace DorraTra
{
    /// <summary>
    /// One G/L budget name; the OData fields Name and Description map onto these names.
    /// </summary>
    public class BCBudgetNames
    {
        public string name { get; set; }
        public string description { get; set; }
    }
}
