/*
 * Wraps a customer value holder as an agenda item and accepts only describers whose input type is
 * Customer and whose value type is Guid. The shorter constructor supplies a new default value and
 * then defers to the full one, so both paths run the same checks.
 */
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class CustomerAgendaItem : AgendaItem, ICustomerAgendaItem
    {
        private readonly ICustomerAgendaItemValue _Value;

        public CustomerAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new CustomerAgendaItemValue()) { }

        public CustomerAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, ICustomerAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // Either mismatch throws ArgumentException with its message. For example, a Product
            // describer with a Guid value fails the first check.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Customer, "Wrong variable describer. Must be a 'Customer' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Guid, "Wrong variable describer value. Must be a 'Guid' type.");

            _Value = value;
        }

        public ICustomerAgendaItemValue Value => _Value;

        /// <summary>
        /// Only the value is copied; the clone reuses this item's describer, index and fixed flag.
        /// </summary>
        public override IAgendaItem Clone()
            => new CustomerAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as ICustomerAgendaItemValue);
    }
}
