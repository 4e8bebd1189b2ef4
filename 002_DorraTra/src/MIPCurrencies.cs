/*
 * Plain data holder for a currency code, its description and its rounding, all kept as text.
 */
namespace DorraTra
{
    public class MIPCurrencies
    {
        public string CurrencyCode { get; set; }
        public string Description { get; set; }
        public string CurrencyRounding { get; set; }
    }

}
