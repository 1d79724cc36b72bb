/*
 * Builds photo items tied to one photo variable describer, either empty at a given index or
 * rebuilt from a pair of stored instance variables. The constructor checks that the describer is a
 * photo input holding an image value, then keeps it, and both Create overloads pass it into each
 * PhotoItem. The rebuild path checks that the pair forms one record, reads the hash text, and
 * wraps it in a PhotoItemValue, keeping a default value when no hash is stored.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class PhotoItemBuilder : IPhotoItemBuilder, IItemBuilder
    {
        #region constructors

        public PhotoItemBuilder(IPhotoVariableDescriber variableDescriber)
        {
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();

            // Throws ArgumentException instead of the library's default failure exception when the
            // input or value type is wrong, so a describer of another kind cannot reach this
            // builder.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Photo, $"Wrong variable describer. Must be a 'Photo' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Image, $"Wrong variable describer value. Must be a 'Image' type.");

            _VariableDescriber = variableDescriber;
        }

        #endregion

        #region fields

        private readonly IPhotoVariableDescriber _VariableDescriber;

        #endregion

        #region interface IItemBuilder

        public IItem Create(int index)
        {
            return new PhotoItem(_VariableDescriber, index);
        }

        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            Condition.Requires(instanceVariables, nameof(instanceVariables))
                .IsNotNull()
                .IsNotEmpty();

            // The pair must be one image row keyed Value and one text row keyed Hash, sharing
            // PrIndex, UI instance, model revision, variable and step; Distinct().Skip(1).Any() is
            // false only when at most one distinct value exists. The last check requires hash and
            // image to be both null or both set.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables)
                .Evaluate(instanceVariables.Count() == 2, "Wrong InstanceVariables size. Expected 2.")
                .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision), "Instance variables must have same IdModelRev")
                .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable), "Instance variables must have same IdVariable")
                .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep), "Instance variables must have same IdStep")
                .Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Image), "Instance Variable must have Value as Key")
                .Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Hash && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text), "Instance Variable must have Value as Key")
                .Evaluate((instanceVariables.First(v => v.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Hash && v.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).TxValue == null) ==
                  (instanceVariables.First(v => v.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && v.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Image).ImValue == null));

            // Matching on the key alone is enough here, since the checks above make the Hash row
            // the text one.
            var text = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Hash).TxValue;
            // A null hash means no photo was stored, so the item keeps this default value.
            var value = new PhotoItemValue();
            if (text != null)
            {
                value = new PhotoItemValue(text);
            }

            // Any row's PrIndex works, since all rows were checked to share it.
            return new PhotoItem(_VariableDescriber, value, instanceVariables.First().PrIndex);
        }

        #endregion
    }
}
