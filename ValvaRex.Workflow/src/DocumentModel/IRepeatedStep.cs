/*
 * Step created by a repeater, holding its items and the integer Index of its repetition.
 */
using ValvaRex.Workflow.Exceptions;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IRepeatedStep : ICommonStep, INonAgendaStep
    {
        int Index { get; }
    }
}
