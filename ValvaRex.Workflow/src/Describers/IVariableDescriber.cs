/*
 * Common description of a model variable: revision, step and variable ids, name, order, label,
 * mandatory flag, input and value types and visibility condition. It also hands out the builders
 * for document items, agenda items and enabling-state items, plus an empty data container for the
 * variable, so each variable kind decides how its own items are made.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.StateModel;

namespace ValvaRex.Workflow.Describers
{
    internal interface IVariableDescriber
    {
        long IdModelRevision { get; }
        long IdStep { get; }
        long IdVariable { get; }
        string Name { get; }
        int Order { get; }
        string Label { get; }
        bool Mandatory { get; }
        InputTypes InputType { get; }
        ValueTypes ValueType { get; }
        ConditionFormula VisibleCondition { get; }

        IItemBuilder GetItemBuilder();
        IAgendaItemBuilder GetAgendaItemBuilder();
        IEnablingStateItemBuilder GetEnablingStateItemBuilder();
        DataContainerVariable GetEmptyDataContainerVariable();
    }
}
