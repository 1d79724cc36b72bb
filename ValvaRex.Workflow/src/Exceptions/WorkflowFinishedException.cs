/*
 * Signals that the workflow has finished, with a fixed message and no data.
 */
namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowFinishedException : WorkflowException
    {
        private const string _Message = "The workflow has finished";

        internal WorkflowFinishedException() : base(_Message) { }
    }
}
