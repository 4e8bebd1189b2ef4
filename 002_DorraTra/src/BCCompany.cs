namespace DorraTra
{
    /// <summary>
    /// One company of the BC companies list; Key 'id'.
    /// </summary>
    public class BCCompany
    {
        public string id { get; set; }
        public string name { get; set; }
        public string displayName { get; set; }
    }
}
