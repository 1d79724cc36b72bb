/*
 * Builds the enabling value of a workflow variable. It evaluates the variable's visible condition
 * with the formula engine against the given data container and wraps the resulting value.
 */
using System;
using System.Dynamic;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.StateModel;

namespace ValvaRex.Workflow.State
{
    internal class StateItemValueFactory : IStateItemValueFactory
    {
        private readonly IFormula _Formula;

        public StateItemValueFactory(IFormula formula)
        {
            Condition.Requires(formula).IsNotNull();

            _Formula = formula;
        }

        public Task<IEnablingStateItemValue> GetEnablingStateItemValue(IVariableDescriber variableDescriber, DataContainer dataContainerForVisibleCondition)
        {
            try
            {
                // The evaluation runs synchronously and returns an already completed task. A
                // failure therefore reaches the caller at call time, not when the task is awaited.
                return Task.FromResult<IEnablingStateItemValue>(new EnablingStateItemValue(_Formula.ExecuteVisibleEventExpression(variableDescriber.VisibleCondition, dataContainerForVisibleCondition).Value));
            }
            catch (Exception exception)
            {
                // Any evaluation error is rethrown as a malformed-condition exception. It carries
                // the condition text, the VariableEnabled formula type, the variable id and name,
                // and the original exception as its cause.
                throw new WorkflowVariableConditionMalformedException(variableDescriber.VisibleCondition, VariableConditionFormulaTypes.VariableEnabled, variableDescriber.IdVariable, variableDescriber.Name, exception);
            }
        }
    }
}
