namespace DorraTra
{
    /// <summary>
    /// The companyInformation record of one BC company.
    /// </summary>
    public class BCCompanyInfo
    {
        public string displayName { get; set; }
        public string currencyCode { get; set; }
    }
}
