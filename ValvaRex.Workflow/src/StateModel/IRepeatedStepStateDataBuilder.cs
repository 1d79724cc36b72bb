/*
 * Builds the state data of a repeated step for a given index.
 */
using System.Threading.Tasks;

namespace ValvaRex.Workflow.StateModel
{
    interface IRepeatedStepStateDataBuilder
    {
        Task<IStateData> Create(int index);
    }
}
