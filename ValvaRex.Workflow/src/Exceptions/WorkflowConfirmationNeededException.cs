/*
 * Carries a caller-supplied message and two callbacks returning T, one for a positive and one for
 * a negative confirmation. Both callbacks must be non-null. The exception runs neither; whoever
 * catches it can invoke one to go on.
 */
using System;

using Conditions;


namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowConfirmationNeededException<T> : WorkflowException
    {
        public Func<T> PositiveConfirmation { get; }
        public Func<T> NegativeConfirmation { get; }

        internal WorkflowConfirmationNeededException(string message, Func<T> positiveConfirmation, Func<T> negativeConfirmation)
            : base(message)
        {
            Condition.Requires(positiveConfirmation, nameof(positiveConfirmation)).IsNotNull();
            Condition.Requires(negativeConfirmation, nameof(negativeConfirmation)).IsNotNull();

            PositiveConfirmation = positiveConfirmation;
            NegativeConfirmation = negativeConfirmation;
        }
    }
}
