/*
 * Describes a date-time variable combining default value, recomputing flag, GUI mode and format
 * formula with the picker mode used to enter it.
 */
using ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Describers
{
    internal interface IDateTimeVariableDescriber :
        IDefaultValuedVariableDescriber,
        IRecomputingEnablerVariableDescriber,
        IGuiModeSettableVariableDescriber,
        IFormattableVariableDescriber
    {
        DateTimePickerModeValues DateTimePickerMode { get; }
    }
}
