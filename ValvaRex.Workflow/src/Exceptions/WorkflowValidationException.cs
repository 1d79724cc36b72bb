/*
 * Groups several per-variable validation failures under one exception with a fixed message and
 * exposes them through ItemExceptions.
 */
using System.Collections.Generic;
using Conditions;

namespace ValvaRex.Workflow.Exceptions
{
    /// <summary>
    /// Eccezione lanciata quando una proprietà violi un requisito di validazione.
    /// </summary>
    public class WorkflowValidationException : WorkflowException
    {
        private const string _Message = "There were validation errors";

        private readonly IEnumerable<WorkflowValidationItemException> _ItemExceptions;
        public IEnumerable<WorkflowValidationItemException> ItemExceptions => _ItemExceptions;

        internal WorkflowValidationException(IEnumerable<WorkflowValidationItemException> itemExceptions)
            : base(_Message)
        {
            itemExceptions.Requires(nameof(itemExceptions)).IsNotNull();

            // The sequence is kept as given rather than copied, so a lazy sequence is enumerated
            // again on each read.
            _ItemExceptions = itemExceptions;
        }
    }
}
