/*
 * Wraps a product value holder as an agenda item for describers with the Product input type and
 * the Guid value type. Both constructors end in the full one, which checks the value for null and
 * then tests both describer properties.
 */
using System;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class ProductAgendaItem : AgendaItem, IProductAgendaItem
    {
        private readonly IProductAgendaItemValue _Value;

        public ProductAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new ProductAgendaItemValue()) { }

        public ProductAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, IProductAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // Customer describers also carry Guid values, so only the input-type check keeps them
            // out; one passed here throws ArgumentException.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Product, "Wrong variable describer. Must be a 'Product' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Guid, "Wrong variable describer value. Must be a 'Guid' type.");

            _Value = value;
        }

        public IProductAgendaItemValue Value => _Value;

        /// <summary>
        /// Builds the copy with a cloned value while sharing the describer and reusing the index
        /// and fixed flag.
        /// </summary>
        public override IAgendaItem Clone()
            => new ProductAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as IProductAgendaItemValue);
    }
}
