/*
 * Turns a model variable DTO into the variable describer the workflow works with.
 */
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Describers
{
    internal interface IVariableDescriberBuilder
    {
        IVariableDescriber Create(IModelVariable modelVariable);
    }
}
