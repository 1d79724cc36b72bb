/*
 * Declares an empty interface over IParameters, so implementers are told apart only by this type.
 */
namespace ValvaRex.Workflows.Parameters
{
    public interface IRepeaterFormulaParameters : IParameters
    {
    }
}
