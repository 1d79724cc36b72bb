/*
 * Describes a double text variable with default value, recomputing, GUI mode and format settings,
 * and whether scanning is allowed.
 */
namespace ValvaRex.Workflow.Describers
{
    internal interface IDoubleTextVariableDescriber :
        IRecomputingEnablerVariableDescriber,
        IGuiModeSettableVariableDescriber,
        IDefaultValuedVariableDescriber,
        IFormattableVariableDescriber
    {
        bool AllowScan { get; }
    }
}
