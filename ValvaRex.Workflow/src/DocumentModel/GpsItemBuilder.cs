/*
 * Turns a GPS variable describer into document items. Each item is either blank at a given index
 * or rebuilt from exactly four stored instance variables holding latitude, longitude, timestamp
 * and address. The constructor fixes one describer, which must have GPS input and Text value type,
 * and both Create overloads hand it to every GpsItem they make. Rebuilding first validates the
 * rows as a group, then picks each field by its key and value type, and reads minimum latitude,
 * longitude and timestamp together as no stored value.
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
    internal class GpsItemBuilder : IGpsItemBuilder
    {
        private readonly Describers.IGpsVariableDescriber _VariableDescriber;

        public GpsItemBuilder(Describers.IGpsVariableDescriber variableDescriber)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            // Null is rejected first so the property reads in these checks never dereference null;
            // a describer with any other input or value type fails with ArgumentException.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.GPS, "Wrong variable describer. Must be a 'GPS' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
        }

        /// <summary>
        /// Makes an item with no value at the given index, sharing the stored describer.
        /// </summary>
        public IItem Create(int index)
        {
            return new GpsItem(_VariableDescriber, index);
        }

        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            Condition.Requires(instanceVariables, nameof(instanceVariables))
                .IsNotNull()
                .IsNotEmpty();
            // The Distinct().Skip(1).Any() checks require all rows to share one PrIndex and one
            // UiInstance: PrIndex values 2,2,2,2 reduce to {2}, Skip(1) leaves nothing and the
            // check passes, while 2,2,3,2 leaves one element and fails. Each key and value type
            // pair must occur exactly once, so with a count of four every row maps to one field.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables)
                .Evaluate(instanceVariables.Count() == 4, $"Wrong InstanceVariables size. Expected 4.")
                .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision), $"Instance variables must have same IdModelRev")
                .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable), $"Instance variables must have same IdVariable")
                .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep), $"Instance variables must have same IdStep")
                .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                .Evaluate(instanceVariables.Where(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Latitude && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Float).Count() == 1, $"Expected only one Latitude InstanceVariable")
                .Evaluate(instanceVariables.Where(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Longitude && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Float).Count() == 1, $"Expected only one Longitude InstanceVariable")
                .Evaluate(instanceVariables.Where(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Timestamp && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Date).Count() == 1, $"Expected only one Timestamp InstanceVariable")
                .Evaluate(instanceVariables.Where(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).Count() == 1, $"Expected only one Address InstanceVariable");

            // The checks above guarantee one match per pair, so each First finds the single row
            // for its field.
            double latitude = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Latitude && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Float).FlValue;
            double longitude = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Longitude && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Float).FlValue;
            DateTime timestamp = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Timestamp && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Date).DtValue;
            string address = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).TxValue;

            GpsItemValue value;

            // All three at their minimum values is read as an unset point, giving an empty item at
            // the shared PrIndex whatever the address row holds; if only one or two are at
            // minimum, a value is still built from them.
            if (latitude == double.MinValue && longitude == double.MinValue && timestamp == DateTime.MinValue)
            {
                return new GpsItem(_VariableDescriber, instanceVariables.First().PrIndex);
            }
            else
            {
                // A null or empty address selects the constructor without an address.
                if (string.IsNullOrEmpty(address))
                    value = new GpsItemValue(latitude, longitude, timestamp);
                else
                    value = new GpsItemValue(latitude, longitude, timestamp, address);
                // All rows share one PrIndex, so the first row's index stands for the whole group.
                return new GpsItem(_VariableDescriber, value, instanceVariables.First().PrIndex);
            }
        }
    }
}
