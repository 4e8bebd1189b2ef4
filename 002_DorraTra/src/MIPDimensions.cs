/*
 * Plain data holder for one code part of a company's dimension setup: its name, description,
 * whether it is used, and its maximum character length.
 */
namespace DorraTra
{
    public class MIPDimensions
    {
        public string Company { get; set; }
        public string CodePart { get; set; }
        public string CodeName { get; set; }
        public string Description { get; set; }
        public string CodePartUsed { get; set; }
        public int MaxNumberOfChar { get; set; }
    }

}
