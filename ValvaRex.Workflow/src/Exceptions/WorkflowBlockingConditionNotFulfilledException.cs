/*
 * Signals an unfulfilled blocking condition. Unlike most sibling exceptions, its whole message
 * text comes from the caller.
 */
namespace ValvaRex.Workflow.Exceptions
{
    public class     WorkflowBlockingConditionNotFulfilledException : WorkflowException
    {        
        internal WorkflowBlockingConditionNotFulfilledException(string message)
            : base(message)
        {
        }
    }
}
