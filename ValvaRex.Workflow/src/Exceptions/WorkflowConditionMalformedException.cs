/*
 * Reports a malformed ConditionFormula and keeps it in a read-only field. Both constructors
 * require a non-null formula. In the second, the inner exception must also be non-null, and
 * because the base constructor runs first, a null inner exception fails before the formula is
 * checked.
 */
using System;

using Conditions;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;


namespace ValvaRex.Workflow.Exceptions
{
    public class WorkflowConditionMalformedException : WorkflowException
    {
        private const string _Message = "ConditionFormula malformed";

        private readonly ConditionFormula _ConditionFormula;

        internal WorkflowConditionMalformedException(ConditionFormula formula) : base(_Message)
        {
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            _ConditionFormula = formula;
        }

        internal WorkflowConditionMalformedException(ConditionFormula formula, Exception innerException) : base(_Message, innerException)
        {
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            _ConditionFormula = formula;
        }        
    }
}
