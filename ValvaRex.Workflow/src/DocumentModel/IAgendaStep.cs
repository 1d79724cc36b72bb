/*
 * A step that holds its agenda items and carries its own index.
 */
namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IAgendaStep
        : IStepBase
    {
        IAgendaItems GetItems();
        int Index { get; }
    }
}
