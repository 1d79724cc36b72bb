/*
 * Describes an integer text variable with default value, recomputing, GUI mode and format
 * settings, and whether scanning is allowed.
 */
namespace ValvaRex.Workflow.Describers
{
    internal interface IIntegerTextVariableDescriber :
        IRecomputingEnablerVariableDescriber,
        IDefaultValuedVariableDescriber,
        IGuiModeSettableVariableDescriber,
        IFormattableVariableDescriber
    {
        bool AllowScan { get; }
    }
}
