/*
 * Abstract base of the workflow exceptions, with internal constructors. The two-argument form
 * rejects a null inner exception after the Exception base is built.
 */
using System;

using Conditions;


namespace ValvaRex.Workflow.Exceptions
{
    public abstract class WorkflowException : Exception
    {
        internal WorkflowException(string message)
            : base(message)
        {
        }

        internal WorkflowException(string message, Exception innerException)
            : base(message, innerException)
        {
            Condition.Requires(innerException, nameof(innerException)).IsNotNull();
        }
    }
}
