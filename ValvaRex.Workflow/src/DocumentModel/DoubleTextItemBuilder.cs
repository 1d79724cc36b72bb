/*
 * Turns a stored workflow row into a numeric item. The constructor accepts only a describer for
 * Text input with Float values. Create(int) returns a blank item at an index, and
 * Create(instanceVariables) checks one row against the describer and wraps its FlValue in a
 * DoubleTextItemValue. A FlValue of double.MinValue is read as no number.
 */
namespace ValvaRex.Workflow.DocumentModel
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Conditions;

	using ValvaRex.Enums.Model;
	using ValvaRex.Enums.Utils;
	using ValvaRex.Workflow.Contracts.DTO;
	using ValvaRex.Workflow.Describers;
	using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

	internal class DoubleTextItemBuilder : IDoubleTextItemBuilder
	{
		private readonly IDoubleTextVariableDescriber _VariableDescriber;

		public DoubleTextItemBuilder(IDoubleTextVariableDescriber variableDescriber)
		{
			Condition.Requires(variableDescriber, "variableDescriber").IsNotNull();
			// Text input is paired with a Float value type, so the item's value is a double even
			// though the input type is Text.
			Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, "variableDescriber")
				.Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Text, "Wrong variable describer. Must be a 'Text' type.")
				.Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Float, "Wrong variable describer value. Must be a 'Float' type.");

			this._VariableDescriber = variableDescriber;
		}

		public IItem Create(int index)
		{
			return new DoubleTextItem(this._VariableDescriber, index);
		}
		public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
		{
			Condition.Requires(instanceVariables, "instanceVariables").IsNotNull().IsNotEmpty();
			// The row must be the only one, must match the describer's model revision, variable
			// and step, and must have key Value with value type Float.
			Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables)
				.Evaluate(instanceVariables.Count() == 1, "Wrong InstanceVariables size. Expected 1.")
				.Evaluate(instanceVariables.All(i => i.IdModelRev == this._VariableDescriber.IdModelRevision), "Instance variables must have same IdModelRev")
				.Evaluate(instanceVariables.All(i => i.IdVariable == this._VariableDescriber.IdVariable), "Instance variables must have same IdVariable")
				.Evaluate(instanceVariables.All(i => i.IdStep == this._VariableDescriber.IdStep), "Instance variables must have same IdStep")
				.Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any(), "Instance variables with different PrIndex are not supported.")
				.Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any(), "Instance variables with different UiInstance are not supported.")
				.Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Float), "Instance Variable must have Value as Key");

			// This filter repeats the last check exactly, so a matching row is guaranteed and
			// First does not throw.
			double value = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Float).FlValue;

			// double.MinValue marks a missing number, so such a row yields a blank item at its
			// PrIndex. A value of 0.0 or a negative number is stored as is.
			if (value == double.MinValue)
				return new DoubleTextItem(this._VariableDescriber, instanceVariables.First().PrIndex);

			// The wrapped double keeps the row's PrIndex, the same position a blank item would
			// take.
			IDoubleTextItemValue itemValue = new DoubleTextItemValue(value);

			return new DoubleTextItem(this._VariableDescriber, itemValue, instanceVariables.First().PrIndex);
		}
	}
}
