/*
 * Turns a model step DTO into the step describer the workflow works with.
 */
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Describers
{
    internal interface IStepBaseDescriberBuilder
    {
        IStepBaseDescriber Create(IModelStep modelStep);
    }
}
