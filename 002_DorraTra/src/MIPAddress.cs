namespace DorraTra
{
    /// <summary>
    /// The company's nested address object; none of its fields are read.
    /// </summary>
    public class MIPAddress
    {
    }

}
