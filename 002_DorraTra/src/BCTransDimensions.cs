/*
 * Holds one dimension attached to a transaction: the dimension's code and name, plus its value's
 * code and name.
 */
namespace DorraTra
{
    /// <summary>
    /// Enkeltdimension for en transaktion
    /// </summary>
    public class BCTransDimensions
    {

        public string code {  get; set; }
        public string displayName { get; set; }
        public string valueCode { get; set; }
        public string valueDisplayName { get; set; }

    }
}
