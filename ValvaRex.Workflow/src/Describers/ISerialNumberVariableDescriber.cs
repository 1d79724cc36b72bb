/*
 * Describes a serial number variable with user-list formulas, GUI mode and a formula for
 * validating its value.
 */
using ValvaRex.Enums.Model.Formula;

namespace ValvaRex.Workflow.Describers
{
    internal interface ISerialNumberVariableDescriber :
        IAutoCompileVariableDescriber,
        IGuiModeSettableVariableDescriber
    {
        FormulaDefinition ValidateFormula { get; }
    }
}
