/*
 * Rebuilds signature items from a pair of stored instance variable rows, or creates new ones by
 * index, for one describer checked to be a Sign input with Image values. The row-based Create
 * expects exactly two rows for the describer's model revision, variable and step, sharing one
 * PrIndex and UiInstance. One row must be Hash-keyed Text and the other Value-keyed Image. The two
 * must be filled or empty together, and only the hash text goes into the item value.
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
    internal class SignatureItemBuilder : ISignatureItemBuilder
    {
        #region Fields

        /// <summary>
        /// Protected, so derived builders can reach the describer whose ids each row is compared
        /// against.
        /// </summary>
        protected readonly ISignatureVariableDescriber _VariableDescriber;

        #endregion

        #region Constructors

        public SignatureItemBuilder(
            ISignatureVariableDescriber variableDescriber)
        {
            Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();
            WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Sign, $"Wrong instance variable. Must be a '{nameof(ModelVariable.InputTypes.Sign)}' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Image, $"Wrong instance variable value. Must be a '{nameof(ModelVariable.ValueTypes.Image)}' type.");

            _VariableDescriber = variableDescriber;
        }
        #endregion

        #region Methods

        public IItem Create(int index) => new SignatureItem(_VariableDescriber, index);

        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {

            // Null or empty input fails here, before the count and key checks below run.
            Requires(instanceVariables, nameof(instanceVariables)).IsNotNull().IsNotEmpty();
            // The Distinct().Skip(1).Any() checks reject a pair whose rows differ in PrIndex or
            // UiInstance. The last check compares whether each value is null. The hash text is
            // null exactly when the image is null, so a pair with a hash set and the image null
            // throws ArgumentException.
            WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceVariables)
                .Evaluate(instanceVariables.Count() == 2, $"Wrong InstanceVariables size. Expected 2.")
                .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision), "Instance variables must have same IdModelRev")
                .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable), "Instance variables must have same IdVariable")
                .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep), "Instance variables must have same IdStep")
                .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                .Evaluate(instanceVariables.Any(v => v.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Hash && v.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text), "Instance Variable must have Value as Key")
                .Evaluate(instanceVariables.Any(v => v.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && v.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Image), "Instance Variable must have Value as Key")
                .Evaluate(instanceVariables.First(v => v.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Hash && v.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).TxValue == null ==
                      (instanceVariables.First(v => v.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && v.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Image).ImValue == null));


            // Filtering on the Hash key alone is enough. With two rows and one already required to
            // be Value/Image, the other row is the Hash/Text one.
            string instanceValue = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Hash).TxValue;

            // Starts from the parameterless value and replaces it only when a hash is present,
            // which by the check above means an image is present too.
            SignatureItemValue signatureItemValue = new SignatureItemValue();
            if (instanceValue != null)
                signatureItemValue = new SignatureItemValue(instanceValue);


            // Both rows share one PrIndex, so the first row's index is the pair's index.
            return new SignatureItem(_VariableDescriber, signatureItemValue, instanceVariables.First().PrIndex);
        }
        #endregion
    }
}
