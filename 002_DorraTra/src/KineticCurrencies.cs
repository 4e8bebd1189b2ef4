namespace DorraTra
{
    public class KineticCurrencies
    {
        public string CurrencyCode { get; set; }
        public string CurrDesc { get; set; }
        public string CurrSymbol { get; set; }
        public int DecimalsGeneral { get; set; }
        /// <summary>
        /// A bool, so a missing BaseCurr reads as false, the same as a non-base currency.
        /// </summary>
        public bool BaseCurr { get; set; }
    }
}
