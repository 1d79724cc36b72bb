/*
 * Rebuilds serial number items from stored instance variable rows, or creates new ones by index,
 * all bound to one serial number describer checked at construction. The row-based Create accepts a
 * single row that must match the describer's model revision, variable and step and be a
 * Value-keyed Text entry. It then wraps that row's text. Null or empty text gives the
 * parameterless item value, and the row's PrIndex becomes the item index.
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
    internal class SerialNumberItemBuilder : ISerialNumberItemBuilder
    {
        #region Fields

        /// <summary>
        /// Checked to be a SerialNumber input with Text values. Its ids are the ones every incoming
        /// row must match.
        /// </summary>
        private readonly ISerialNumberVariableDescriber _VariableDescriber;

        #endregion

        #region Constructors

        public SerialNumberItemBuilder(
            ISerialNumberVariableDescriber variableDescriber)
        {
            // Rejects null before the following chain dereferences the describer.
            Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();
            WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.SerialNumber, $"Wrong variable describer. Must be a '{nameof(ModelVariable.InputTypes.SerialNumber)}' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, $"Wrong variable describer value. Must be a '{nameof(ModelVariable.ValueTypes.Text)}' type.");

            _VariableDescriber = variableDescriber;
        }
        #endregion

        #region Methods

        public IItem Create(int index) =>
            new SerialNumberItem(
                _VariableDescriber,
                index);

        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            Requires(instanceVariables, nameof(instanceVariables)).IsNotNull().IsNotEmpty();
            // Any failing Evaluate throws ArgumentException. With exactly one row accepted, the
            // PrIndex and UiInstance single-value checks hold trivially, and the final Any
            // requires that row to be keyed Value and typed Text.
            WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceVariables)
                .Evaluate(instanceVariables.Count() == 1, $"Wrong InstanceVariables size. Expected 1.")
                .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision), "Instance variables must have same IdModelRev")
                .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable), "Instance variables must have same IdVariable")
                .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep), "Instance variables must have same IdStep")
                .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                .Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text), "Instance Variable must have Value as Key");

            // Uses the same Value/Text filter as the last check above, so this First finds the row
            // that passed it.
            string instanceValue = instanceVariables.First(i =>
                i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value
                && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).TxValue;

            SerialNumberItemValue serialNumberItemValue = null;
            // Null and empty strings both map to the parameterless value, so an empty serial
            // number is never wrapped as text.
            if (string.IsNullOrEmpty(instanceValue))
                serialNumberItemValue = new SerialNumberItemValue();
            else
                serialNumberItemValue = new SerialNumberItemValue(instanceValue);

            // With one row, First() is the same row whose text was read.
            return new SerialNumberItem(
                _VariableDescriber,
                serialNumberItemValue,
                instanceVariables.First().PrIndex);
        }
        #endregion
    }
}
