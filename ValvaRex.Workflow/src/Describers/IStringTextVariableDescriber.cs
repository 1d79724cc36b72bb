/*
 * Describes a text variable that combines user-list formulas, recomputing flag, default value, GUI
 * mode and format formula with a number of lines and scan and print options.
 */
namespace ValvaRex.Workflow.Describers
{
    internal interface IStringTextVariableDescriber :
        IAutoCompileVariableDescriber,
        IRecomputingEnablerVariableDescriber,
        IDefaultValuedVariableDescriber,
        IGuiModeSettableVariableDescriber,
        IFormattableVariableDescriber
    {
        int NumberOfLines { get; }
        bool AllowScan { get; }
        bool AllowPrint { get; }
    }
}
