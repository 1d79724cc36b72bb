/*
 * Builds a normal step's state data, the index-free counterpart of IRepeatedStepStateDataBuilder.
 */
using System.Threading.Tasks;

namespace ValvaRex.Workflow.StateModel
{
    interface IStepStateDataBuilder
    {
        Task<IStateData> Create();
    }
}
