/*
 * Rebuilds repeater formula items from stored instance variable rows, or creates new ones by
 * index, for one describer fixed at construction. The constructor requires a RepeaterFormula input
 * with Float values. The row-based Create checks that its single row matches the describer's model
 * revision, step and variable, then wraps that row's number. A stored double.MinValue is read as
 * no value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using Conditions;
using static Conditions.Condition;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class RepeaterFormulaItemBuilder : IRepeaterFormulaItemBuilder
    {
        #region Fields

        /// <summary>
        /// Set once after its input and value types are checked. Every created item shares it, and
        /// the row checks compare against its ids.
        /// </summary>
        private readonly IRepeaterFormulaVariableDescriber _VariableDescriber;

        #endregion

        #region Constructors

        public RepeaterFormulaItemBuilder(
            IRepeaterFormulaVariableDescriber variableDescriber)
        {
            // The null check runs first because the next chain reads InputType and ValueType from
            // the describer.
            Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();
            WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.RepeaterFormula, $"Wrong variable describer. Must be a '{nameof(ModelVariable.InputTypes.RepeaterFormula)}' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Float, $"Wrong variable describer value. Must be a '{nameof(ModelVariable.ValueTypes.Float)}' type.");

            _VariableDescriber = variableDescriber;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds an item for the given index without passing a stored value, unlike the row-based
        /// overload.
        /// </summary>
        public IItem Create(int index) => new RepeaterFormulaItem(_VariableDescriber, index);

        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            Requires(instanceVariables, nameof(instanceVariables)).IsNotNull().IsNotEmpty();
            // Each failing Evaluate throws ArgumentException. Only one row is accepted, so the
            // PrIndex and UiInstance single-value checks hold for it. The final Any requires that
            // row to be keyed Value and typed Float.
            WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceVariables, nameof(instanceVariables))
                .Evaluate(instanceVariables.Count() == 1, $"Wrong InstanceVariables size. Expected 1.")
                .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision), "Instance variables must have same IdModelRev")
                .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep), "Instance variables must have same IdStep")
                .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable), "Instance variables must have same IdVariable")
                .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                .Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Float), "Instance Variable must have Value as Key");

            var valueVariable = instanceVariables.First();
            // double.MinValue marks a missing number and gives the parameterless item value. Any
            // other number, 0 included, is wrapped as it is.
            var repeaterFormulaItemValue = valueVariable.FlValue == double.MinValue
                ? new RepeaterFormulaItemValue()
                : new RepeaterFormulaItemValue(valueVariable.FlValue);
   
            return new RepeaterFormulaItem(
                _VariableDescriber,
                repeaterFormulaItemValue,
                valueVariable.PrIndex);
        }
        #endregion
    }
}
