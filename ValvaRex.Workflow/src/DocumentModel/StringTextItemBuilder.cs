/*
 * Builds string text items for a single text variable, either empty at a given index or filled
 * from stored instance variables. The constructor only accepts a describer whose input and value
 * types are both Text. Creating from instance variables first checks that there is exactly one
 * record, that it matches the describer's model revision, variable and step, and that it carries a
 * Value key of Text type. Its text is then wrapped in an item value, which is empty when the text
 * is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;
namespace ValvaRex.Workflow.DocumentModel
{
	class StringTextItemBuilder : IStringTextItemBuilder
	{
		private readonly IStringTextVariableDescriber _VariableDescriber;

		public StringTextItemBuilder(IStringTextVariableDescriber variableDescriber)
		{
			Condition.Requires(variableDescriber, "variableDescriber").IsNotNull();
			// A describer that is not Text for both input and value type throws ArgumentException
			// instead of the default exception type.
			Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, "variableDescriber")
				.Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.")
				.Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");
			_VariableDescriber = variableDescriber;
		}
		/// <summary>
		/// Gives an item with no stored value, placed at the caller's index.
		/// </summary>
		public IItem Create(int index)
		{
			return new StringTextItem(_VariableDescriber, index);
		}
		public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
		{
			Condition.Requires(instanceVariables, "instanceVariables").IsNotNull().IsNotEmpty();
			// Each failed check throws ArgumentException with its message. Once exactly one record
			// is required, the two repetition checks cannot fail.
			Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables)
				.Evaluate(instanceVariables.Count() == 1, "Wrong InstanceVariables size. Expected 1.")
				.Evaluate(instanceVariables.All(i=>i.IdModelRev == _VariableDescriber.IdModelRevision), "Instance variables must have same IdModelRev")
				.Evaluate(instanceVariables.All(i=>i.IdVariable == _VariableDescriber.IdVariable), "Instance variables must have same IdVariable")
				.Evaluate(instanceVariables.All(i=>i.IdStep == _VariableDescriber.IdStep), "Instance variables must have same IdStep")

				.Evaluate(!instanceVariables.Select(v=>v.PrIndex).Distinct().Skip(1).Any(), "Repetition unsupported")
				.Evaluate(!instanceVariables.Select(v=>v.UiInstance).Distinct().Skip(1).Any(), "Repetition unsupported")

				.Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value
					&& i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text), "Instance Variable must have Value as Key");
			var text = instanceVariables.First().TxValue;
			StringTextItemValue valueItem = null;
			// Null and empty text both give the parameterless value, so the two cases end up the
			// same.
			if(string.IsNullOrEmpty(text))
			{
				valueItem = new StringTextItemValue();
			}
			else
			{
				valueItem = new StringTextItemValue(text);
			}

			// The item's index is taken from the record's PrIndex, not supplied by the caller.
			return new StringTextItem(_VariableDescriber, valueItem, instanceVariables.First().PrIndex);
		}
	}
}
