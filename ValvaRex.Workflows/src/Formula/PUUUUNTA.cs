/*
 * Declares an empty public class with no members in the formula namespace.
 */
namespace ValvaRex.Workflows.Formula
{
    public class PUUUUNTA
    {
    }
}
