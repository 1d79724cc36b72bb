/*
 * Reports a malformed formula definition that belongs to a model variable. It passes the formula
 * and any inner exception to WorkflowFormulaMalformedException and keeps the variable's id and
 * name.
 */
using System;
using Conditions;
using ValvaRex.Enums.Model.Formula;

namespace ValvaRex.Workflow.Exceptions
{
    /// <summary>
    /// Eccezione lanciata nel caso in cui la definizione di una formula di una variabile abbia delle incongruenze.
    /// </summary>
    public class WorkflowVariableFormulaMalformedException : WorkflowFormulaMalformedException
    {
		private readonly long _IdVariable;
        public long IdVariable => _IdVariable;

        private readonly string _VariableName;
        public string VariableName => _VariableName;

        /// <summary>
        /// The variable name must not be null, and the formula is passed to the base without a
        /// check in this class.
        /// </summary>
        internal WorkflowVariableFormulaMalformedException(FormulaDefinition formula, long idVariable, string variableName)
            : base(formula)
        {
            variableName.Requires(nameof(variableName)).IsNotNull();

            _IdVariable = idVariable;
            _VariableName = variableName;
        }

        /// <summary>
        /// This variant also hands the inner exception to the base constructor.
        /// </summary>
        internal WorkflowVariableFormulaMalformedException(FormulaDefinition formula, long idVariable, string variableName, Exception innerException)
            : base(formula, innerException)
        {
            variableName.Requires(nameof(variableName)).IsNotNull();

			_IdVariable = idVariable;
			_VariableName = variableName;
		}
    }
}
