/*
 * Abstract base for malformed-formula errors. It keeps the FormulaDefinition and exposes its
 * MethodName as FormulaType, read fresh on each access. Both constructors require a non-null
 * formula, so FormulaType never reads from an unset field. The second form also requires a
 * non-null inner exception, which the base checks before the formula.
 */
using System;

using Conditions;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.Enums;


namespace ValvaRex.Workflow.Exceptions
{

    public abstract class WorkflowFormulaMalformedException : WorkflowException
    {
        private const string _Message = "Formula malformed";

        private readonly FormulaDefinition _FormulaDefinition;
        public Names FormulaType => _FormulaDefinition.MethodName;

        internal WorkflowFormulaMalformedException(FormulaDefinition formula) : base(_Message)
        {
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            _FormulaDefinition = formula;
        }

        internal WorkflowFormulaMalformedException(FormulaDefinition formula, Exception innerException) : base(_Message, innerException)
        {
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            _FormulaDefinition = formula;
        }        
    }
}
