/*
 * Builds integer text items from a describer that must have Text input and Number value type,
 * either empty at a given index or rebuilt from a single stored instance variable. Rebuilding
 * checks that the one row matches the describer's model revision, variable and step and carries a
 * Number under the Value key, then reads its integer, with int.MinValue standing for no stored
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.DocumentModel;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class IntegerTextItemBuilder : IIntegerTextItemBuilder
    {
        private readonly Describers.IIntegerTextVariableDescriber _VariableDescriber;

        public IntegerTextItemBuilder(Describers.IIntegerTextVariableDescriber variableDescriber)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            // The null check runs first so the type checks read from a real describer; a wrong
            // input or value type fails with ArgumentException.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Number, "Wrong variable describer value. Must be a 'Number' type.");

            _VariableDescriber = variableDescriber;
        }

        /// <summary>
        /// Creates an item with no value at the given index.
        /// </summary>
        public IItem Create(int index)
        {
            return new IntegerTextItem(_VariableDescriber, index);
        }

        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            Condition.Requires(instanceVariables, nameof(instanceVariables))
                .IsNotNull()
                .IsNotEmpty();
            // With exactly one row, the PrIndex and UiInstance distinct checks always pass; the
            // Any check is what makes the First call below certain to find a match.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables)
                .Evaluate(instanceVariables.Count() == 1, $"Wrong InstanceVariables size. Expected 1.")
                .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision), $"Instance variables must have same IdModelRev")
                .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable), $"Instance variables must have same IdVariable")
                .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep), $"Instance variables must have same IdStep")
                .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                .Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value
                                                  && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Number), $"Instance Variable must have Value as Key");

            int value = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value
                                                 && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Number).NrValue;

            // int.MinValue yields an item with no value at the row's PrIndex; any other number,
            // including zero or negatives, is wrapped as the item's value.
            if (value == int.MinValue)
                return new IntegerTextItem(_VariableDescriber, instanceVariables.First().PrIndex);
            else
                return new IntegerTextItem(_VariableDescriber, new IntegerTextItemValue(value), instanceVariables.First().PrIndex);
        }
    }
}
