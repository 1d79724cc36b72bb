/*
 * Reports a malformed condition formula that belongs to a model variable. The formula and any
 * inner exception go to WorkflowConditionMalformedException. This class adds the variable's id and
 * name and the kind of variable condition formula that failed, all fixed at construction.
 */
using System;
using Conditions;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Exceptions
{
    /// <summary>
    /// Eccezione lanciata nel caso in cui la definizione di una condizione di una variabile abbia delle incongruenze.
    /// </summary>
    public class WorkflowVariableConditionMalformedException : WorkflowConditionMalformedException
	{
		private readonly long _IdVariable;
		public long IdVariable => _IdVariable;

		private readonly string _VariableName;
        public string VariableName => _VariableName;

		private readonly ModelVariable.VariableConditionFormulaTypes _VariableConditionFormulaType;
		public ModelVariable.VariableConditionFormulaTypes VariableConditionFormulaType => _VariableConditionFormulaType;

        /// <summary>
        /// Only the variable name is checked for null here. The id and the formula type are value
        /// types, and the formula is handed to the base without a check in this class.
        /// </summary>
        internal WorkflowVariableConditionMalformedException(ModelVariable.VisibleCondition.ConditionFormula formula, ModelVariable.VariableConditionFormulaTypes variableConditionFormulaType, long idVariable, string variableName)
            : base(formula)
        {
            variableName.Requires(nameof(variableName)).IsNotNull();

            _IdVariable = idVariable;
            _VariableName = variableName;
            _VariableConditionFormulaType = variableConditionFormulaType;
        }

        /// <summary>
        /// Does the same as the constructor above but passes the inner exception to the base, so
        /// the original failure stays attached.
        /// </summary>
        internal WorkflowVariableConditionMalformedException(ModelVariable.VisibleCondition.ConditionFormula formula, ModelVariable.VariableConditionFormulaTypes variableConditionFormulaType, long idVariable, string variableName, Exception innerException)
            : base(formula, innerException)
        {
            variableName.Requires(nameof(variableName)).IsNotNull();

            _IdVariable = idVariable;
            _VariableName = variableName;
            _VariableConditionFormulaType = variableConditionFormulaType;
        }
    }
}
