/*
 * Builds list items for text-valued variables shown as a drop-down list or as radio buttons.
 * Create(int) makes an item with no value at an index. Create(instanceVariables) rebuilds one
 * stored entry from exactly three rows: a Guid-keyed row with a Guid value, a Dsc-keyed text row
 * and a Value-keyed text row. All three must share PrIndex and UiInstance and match the
 * describer's ids. Their identifier, description and code are read out, and the result is either
 * an empty item or an item holding a ListItemValue at that PrIndex.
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
    /// <inheritdoc />
    internal class ListItemBuilder : IListItemBuilder
    {
        #region Fields

        /// <summary>
        /// Variable describer associated to the builder.
        /// </summary>
        private readonly IListVariableDescriber _VariableDescriber;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new istance of <see cref="ListItemBuilder"/> by attaching it to a <see cref="IListVariableDescriber"/>.
        /// </summary>
        /// <param name="variableDescriber">The <see cref="IListVariableDescriber"/> to which the builder will be attached.</param>
        /// <exception cref="ArgumentNullException"><paramref name="variableDescriber"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException"><paramref name="variableDescriber"/> is not a '<see cref="ModelVariable.InputTypes"/>.List' type or a '<see cref="ModelVariable.ValueTypes"/>.Text' type.</exception>
        public ListItemBuilder(IListVariableDescriber variableDescriber)
        {
            // This null check must come first, because the next checks read InputType and
            // ValueType from the describer.
            Condition.Requires(variableDescriber, nameof(variableDescriber)).IsNotNull();
            
            // Both DropDownList and Radio input types are accepted, and the value type must be
            // Text; otherwise an ArgumentException is thrown.
            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(variableDescriber, nameof(variableDescriber))
                     .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.DropDownList || variableDescriber.InputType == ModelVariable.InputTypes.Radio, "Wrong variable describer. Must be a 'List' type.")
                     .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _VariableDescriber = variableDescriber;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        public IItem Create(int index)
        {
            // The item starts without a value, at the given index.
            return new ListItem(_VariableDescriber, index);
        }

        /// <inheritdoc />
        /// <exception cref="ArgumentNullException"><paramref name="instanceVariables"/> is <see langword="null"/> o empty.</exception>
        /// <exception cref="ArgumentException"><paramref name="instanceVariables"/> has not an expected size or values.</exception>
        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            // This runs first because Count and the lambdas below would fail on a null sequence.
            Condition.Requires(instanceVariables, nameof(instanceVariables))
                     .IsNotNull()
                     .IsNotEmpty();

            // Distinct().Skip(1).Any() is true only when more than one distinct value exists:
            // PrIndex 2, 2, 2 leaves nothing after Skip(1) and passes, while 2, 2, 3 leaves 3 and
            // fails. No row can match two of the three key/value-type pairs, because the keys
            // differ. So with exactly three rows, the three Any checks mean each pair appears in
            // exactly one row.
            Condition.WithExceptionOnFailure<ArgumentException>()
                     .Requires(instanceVariables)
                     .Evaluate(instanceVariables.Count() == 3, "Wrong InstanceVariables size. Expected 3.")
                     .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                     .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                     .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision), $"Instance variables must have same IdModelRev")
                     .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable), $"Instance variables must have same IdVariable")
                     .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep), $"Instance variables must have same IdStep")
                     .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                     .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                     .Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Guid && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Guid), $"Instance Variable must have Value as Key")
                     .Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Dsc && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text), $"Instance Variable must have Value as Key")
                     .Evaluate(instanceVariables.Any(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text), $"Instance Variable must have Value as Key");

            // Each First call finds the single row for its pair, which the checks above guarantee
            // exists. The identifier comes from UiValue on the Guid row, and the description and
            // code come from TxValue on the Dsc and Value rows.
            var idValue =  instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Guid && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Guid).UiValue;
            var txDescr = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Dsc && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).TxValue;
            var cdLegacy = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).TxValue;

            // The item counts as empty only when all three parts are unset; one set part is enough
            // to build a valued item.
            var isEmpty = idValue == Guid.Empty && txDescr == null && cdLegacy == null;
            if (isEmpty)
            {
                // Any row's PrIndex would do, since validation forces them all to be equal.
                return new ListItem(_VariableDescriber, instanceVariables.First().PrIndex);
            }

            // The three values are combined into one value: identifier, code and description, in
            // that order.
            var itemValue = new ListItemValue(idValue, cdLegacy, txDescr);
            // The same PrIndex is used as in the empty case, so the item keeps its position
            // whether or not it holds a value.
            return new ListItem(_VariableDescriber, itemValue, instanceVariables.First().PrIndex);
        }

        #endregion
    }
}
