using System.Threading.Tasks;
using ValvaRex.Workflow.Workflow;

namespace ValvaRex.Workflow.State
{    
    /// <summary>
    /// Entry point that builds the state for the step the navigator is on.
    /// </summary>
    interface IStateBuilder
    {
        /// <summary>
        /// Crea uno stato nel senso del pattern State
        /// </summary>
        /// <param name="navigator">Navigator di steps</param>
        Task<IStepStateBase> CreateStateAsync(IStepNavigator navigator);
    }
}
