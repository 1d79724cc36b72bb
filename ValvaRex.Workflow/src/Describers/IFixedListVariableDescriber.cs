/*
 * Describes a list variable whose items are a read-only list of strings, with user-list formulas
 * and GUI mode.
 */
using System.Collections.Generic;

namespace ValvaRex.Workflow.Describers
{
    internal interface IFixedListVariableDescriber :
        IAutoCompileVariableDescriber,
        IGuiModeSettableVariableDescriber
    {
        IReadOnlyList<string> Items { get; }
    }
}
