/*
 * Builds check items for one variable describer, either empty at a given index or rebuilt from the
 * single stored instance-variable row of one item. The constructor accepts only describers with a
 * check input and a bit value. The row-based Create checks the row against that describer's ids
 * and reads its bit into the item's value.
 */
namespace ValvaRex.Workflow.DocumentModel
{
    using Conditions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ValvaRex.Enums.Model;
    using ValvaRex.Enums.Utils;
    using ValvaRex.Workflow.Contracts.DTO;
    using ValvaRex.Workflow.Describers;
    using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

    internal class CheckItemBuilder : ICheckItemBuilder
    {
        /// <summary>
        /// Every row passed to Create is checked against this describer's model revision, variable
        /// and step ids.
        /// </summary>
        private readonly ICheckVariableDescriber _VariableDescriber;
        public CheckItemBuilder(ICheckVariableDescriber variableDescriber)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Check, "Wrong variable describer. Must be a 'Check' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Bit, "Wrong variable describer value. Must be a 'Bit' type.");
            _VariableDescriber = variableDescriber;
        }

        /// <summary>
        /// Builds an item with no stored row, placed at the given index.
        /// </summary>
        public IItem Create(int index)
        {
            return new CheckItem(_VariableDescriber, index);
        }

        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            Condition.Requires(instanceVariables, nameof(instanceVariables))
                .IsNotNull()
                .IsNotEmpty();
            // Any failed Evaluate throws ArgumentException. Only one row is allowed, so the
            // PrIndex and UiInstance distinct checks hold trivially once the count check passes.
            // That row must carry the Value key with a bit value type.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceVariables)
                .Evaluate(instanceVariables.Count() == 1, "Wrong InstanceVariables size. Expected 1.")
                .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision), "Instance variables must have same IdModelRev")
                .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable), "Instance variables must have same IdVariable")
                .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep), "Instance variables must have same IdStep")
                .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                .Evaluate(instanceVariables.Any(v => v.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && v.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Bit), "Instance Variable must have Value as Key");


            // The BitValue of the Value row becomes the item's value, and the checks above ensure
            // First finds that row.
            var value = new CheckItemValue(
                value: instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Bit).BitValue
                );

            // The single row's PrIndex gives the item index.
            return new CheckItem(_VariableDescriber, value, instanceVariables.First().PrIndex);
        }
    }
}
