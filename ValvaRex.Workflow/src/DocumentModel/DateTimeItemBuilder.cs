/*
 * Turns a stored workflow row into a date item. The constructor accepts only a describer for
 * DateTime input with Date values. Create(int) returns a blank item at an index, and
 * Create(instanceVariables) checks one row against the describer and wraps its DtValue in a
 * DateTimeItemValue. A DtValue of DateTime.MinValue is read as no date.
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

	internal class DateTimeItemBuilder : IDateTimeItemBuilder
	{
		private readonly IDateTimeVariableDescriber _VariableDescriber;

		public DateTimeItemBuilder(IDateTimeVariableDescriber variableDescriber)
		{
			Condition.Requires(variableDescriber, "variableDescriber").IsNotNull();
			// Failures here throw ArgumentException, after the null check above has ruled out a
			// null describer.
			Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, "variableDescriber")
				.Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.DateTime, "Wrong variable describer. Must be a 'DateTime' type.")
				.Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Date, "Wrong variable describer value. Must be a 'Date' type.");

			this._VariableDescriber = variableDescriber;
		}

		public IItem Create(int index)
		{
			return new DateTimeItem(this._VariableDescriber, index);
		}
		public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
		{
			Condition.Requires(instanceVariables, "instanceVariables").IsNotNull().IsNotEmpty();
			// The row must be the only one, must match the describer's model revision, variable
			// and step, and must have key Value with value type Date.
			Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables)
				.Evaluate(instanceVariables.Count() == 1, "Wrong InstanceVariables size. Expected 1.")
				.Evaluate(instanceVariables.All(i => i.IdModelRev == this._VariableDescriber.IdModelRevision), "Instance variables must have same IdModelRev")
				.Evaluate(instanceVariables.All(i => i.IdVariable == this._VariableDescriber.IdVariable), "Instance variables must have same IdVariable")
				.Evaluate(instanceVariables.All(i => i.IdStep == this._VariableDescriber.IdStep), "Instance variables must have same IdStep")
				.Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any(), "Instance variables with different PrIndex are not supported.")
				.Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any(), "Instance variables with different UiInstance are not supported.")
				.Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Date), "Instance Variable must have Value as Key");

			// This lookup filters by key only. The last check above already guarantees such a row
			// exists, so First finds it rather than throwing.
			DateTime value = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value).DtValue;

			// A DtValue of DateTime.MinValue gives a blank item at the row's PrIndex instead of a
			// stored date.
			if (value == DateTime.MinValue)
				return new DateTimeItem(this._VariableDescriber, instanceVariables.First().PrIndex);

			// Any other date, including an early one such as the year 1900, is kept as the item's
			// value.
			IDateTimeItemValue itemValue = new DateTimeItemValue(value);

			return new DateTimeItem(this._VariableDescriber, itemValue, instanceVariables.First().PrIndex);
		}
	}
}
