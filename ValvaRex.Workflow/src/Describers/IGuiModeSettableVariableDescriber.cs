/*
 * Exposes the GUI mode that IBaseItem reads to decide whether a field is hidden or read only.
 */
using ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Describers
{
    internal interface IGuiModeSettableVariableDescriber
    {
        GuiModeValues GuiMode { get; }
    }
}
