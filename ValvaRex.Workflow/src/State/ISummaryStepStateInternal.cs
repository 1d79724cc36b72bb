using ValvaRex.Workflow.BaseModel;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.ViewModels;
using System.Threading.Tasks;

namespace ValvaRex.Workflow.State
{    
    /// <summary>
    /// Internal side of the summary state, used for auto-compiling.
    /// </summary>
    interface ISummaryStepStateInternal : ISummaryStepState
    {
        /// <summary>
        /// Automatically adds a new entry to the summary variable (without submitting the repeated steps)
        /// </summary>
        Task<IStepStateBase> AddAutoCompile(AutoCompileUserListValue autoCompileUserListValue);

        /// <summary>
        /// Restutisce uno step alla volta
        /// </summary>
        ISummaryStep GetStep();
    }
}
