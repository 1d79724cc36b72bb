/*
 * Signals that the workflow went back, with a fixed message and no data.
 */
namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowBackException : WorkflowException
    {
        private const string _Message = "The workflow went back";

        internal WorkflowBackException() : base(_Message) { }
    }
}
