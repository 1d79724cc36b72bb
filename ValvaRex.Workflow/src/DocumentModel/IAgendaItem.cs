/*
 * An agenda item tied to a variable describer and an index, which reports whether its value is
 * fixed and can clone itself.
 */
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IAgendaItem
    {
        IVariableDescriber VariableDescriber { get; }
        int Index { get; }
        bool IsFixedValue { get; }

        IAgendaItem Clone();
    }
}
