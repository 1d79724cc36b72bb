/*
 * Auto-compiles a repeater from a navigator and the internal summary state, returning a summary
 * state.
 */
using System.Threading.Tasks;
using ValvaRex.Workflow.Workflow;

namespace ValvaRex.Workflow.State
{
    interface IRepeaterAutoCompileManager
    {
        Task<ISummaryStepState> AutoCompileAsync(IStepNavigator navigator, ISummaryStepStateInternal summaryStepState);
    }
}
