/*
 * Builds fixed-list items for one list variable of the model, either blank at a given position or
 * rebuilt from three stored instance variables. The constructor accepts only a describer for a
 * drop-down or radio input with text values. The collection overload checks that the three records
 * share index, instance, and the describer's model revision, variable and step, and that they hold
 * exactly one description record, one value record and one identifier record. When all three
 * records are empty it returns a blank item at the shared index; otherwise it returns an item
 * carrying the description text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class FixedListItemBuilder : IFixedListItemBuilder
    {
        private readonly IFixedListVariableDescriber _VariableDescriber;

        public FixedListItemBuilder(IFixedListVariableDescriber variableDescriber)
        {
            // The null check runs first so the next check never reads properties of a null
            // describer; a wrong input or value type then throws ArgumentException.
            Condition.Requires(variableDescriber, "variableDescriber").IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, "variableDescriber")
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.DropDownList
                       || variableDescriber.InputType == ModelVariable.InputTypes.Radio, "Wrong variable describer. Must be a 'List' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");
            _VariableDescriber = variableDescriber;
        }

        /// <summary>
        /// Creates an item at the given position with no stored value, the same shape the
        /// collection overload returns for an unfilled record set.
        /// </summary>
        public IItem Create(Int32 index)
        {
            return new FixedListItem(_VariableDescriber, index);
        }

        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            Condition.Requires(instanceVariables, "instanceVariables").IsNotNull().IsNotEmpty();
            // Each Evaluate that yields false throws ArgumentException. "Distinct().Skip(1).Any()"
            // is true when more than one distinct value exists, so its negation requires every
            // record to share one PrIndex and one UiInstance. With exactly three records and three
            // different key/type pairs each required, each pair occurs exactly once, so every
            // First call below finds its match.
            Condition.WithExceptionOnFailure<ArgumentException>()
                   .Requires(instanceVariables)
                   .Evaluate(instanceVariables.Count() == 3, "Wrong InstanceVariables size. Expected 3.")
                   .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any(), "Instance variable must have same PrIndex")
                   .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any(), "Instance variable must have same UiInstance")
                   .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision), "Instance variables must have same IdModelRev")
                   .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable), "Instance variables must have same IdVariable")
                   .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep), "Instance variables must have same IdStep")
                   .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                   .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                   .Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Dsc && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text), "Instance Variable must have Value as Key")
                   .Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text), "Instance Variable must have Value as Key")
                   .Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Guid && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Guid), "Instance Variable must have Value as Key");

            // The identifier, description and value fields are taken from their own records,
            // matched by key and value type.
            Guid value = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Guid
                                                    && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Guid).UiValue;
            String text = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Dsc
                                                    && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).TxValue;
            String previousIndex = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value
                                                    && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).TxValue;

            // For example, Guid.Empty with null description and null value means the record set
            // was never filled, so a blank item is returned at the shared PrIndex.
            if (value == Guid.Empty && text == null && previousIndex == null)
                return new FixedListItem(_VariableDescriber, instanceVariables.First().PrIndex);

            // Only the description text is stored in the item; the identifier and value fields
            // decide emptiness alone, so text can be null here when only one of them is set.
            return new FixedListItem(_VariableDescriber, new FixedListItemValue(text), instanceVariables.First().PrIndex);
        }
    }
}
