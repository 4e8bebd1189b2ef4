/*
 * Describes one component of a GL account string by its name, start position, length and
 * description.
 */
namespace DorraTra
{
    public class MIPGlComponent
    {
        public string ComponentName { get; set; }
        public int ComponentLength { get; set; }
        public int StartPosition { get; set; }
        public string Description { get; set; }
    }


}
