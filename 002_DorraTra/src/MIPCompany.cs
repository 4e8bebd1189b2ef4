/*
 * Plain data holder for a company: its title, code, phone number, id and an MIPAddress for its
 * address.
 */
namespace DorraTra
{
    public class MIPCompany
    {
        public string title { get; set; }
        public string code { get; set; }
        public MIPAddress address { get; set; }
        public string phoneNumber { get; set; }
        public string id { get; set; }
    }

}
