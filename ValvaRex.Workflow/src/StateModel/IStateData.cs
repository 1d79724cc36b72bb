/*
 * Holds the enabling state items of a step's state data.
 */
using ValvaRex.Workflow.DocumentModel;

namespace ValvaRex.Workflow.StateModel
{
    interface IStateData
    {
        IStateItems EnablingStateItems { get; }
    }
}
