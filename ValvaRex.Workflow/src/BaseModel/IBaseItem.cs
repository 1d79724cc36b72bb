using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.BaseModel
{
    /// <summary>
    /// Common shape of an item placed in a filtered collection: its describer plus a position.
    /// </summary>
    internal interface IBaseItem
    {
        IVariableDescriber VariableDescriber { get; }
        int Index { get; }

        /// <summary>
        /// True when the GUI mode hides the field, so the user never sees it.
        /// </summary>
        bool IsHidden => VariableDescriber is IGuiModeSettableVariableDescriber d && d.GuiMode == GuiModeValues.Hidden;

        /// <summary>
        /// True when the GUI mode does not let the user write the field (hidden or read only).
        /// </summary>
        bool IsReadOnly => VariableDescriber is IGuiModeSettableVariableDescriber d && d.GuiMode != GuiModeValues.Editable;
    }
}
