using System;
using System.Threading.Tasks;
using ValvaRex.Workflow.State;

namespace ValvaRex.Workflow.Exceptions
{
    /// <summary>
    /// Asks the caller to save and exit. It holds the function that gives the next step state, which
    /// the caller runs to go on once it has saved.
    /// </summary>
    public class WorkflowSaveAndExitRequestedException : WorkflowException
    {
        private const string _Message = "The workflow has to be saved and exited";

        public Func<Task<IStepStateBase>> Next { get; }

        internal WorkflowSaveAndExitRequestedException(Func<Task<IStepStateBase>> nextFunction) : base(_Message)
        {
            Next = nextFunction;
        }
    }
}
