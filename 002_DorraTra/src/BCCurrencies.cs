using System;

namespace DorraTra
{
    /// <summary>
    /// Replica of BC currencies table, extracted with odata. Key 'id'.
    /// </summary>
    public class BCCurrencies
    {
        public string id { get; set; }
        public string code { get; set; }
        public string displayName { get; set; }
        public string symbol { get; set; }
        public string amountDecimalPlaces { get; set; }
        public string amountRoundingPrecision { get; set; }
        public DateTime lastModifiedDateTime { get; set; }
    }
}
