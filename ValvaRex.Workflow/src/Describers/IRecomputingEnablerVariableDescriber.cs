/*
 * Adds to a variable describer the flag saying whether the variable is a recomputing enabler.
 */
namespace ValvaRex.Workflow.Describers
{
    internal interface IRecomputingEnablerVariableDescriber :
        IVariableDescriber
    {
        bool IsRecomputingEnabler { get; }
    }
}
