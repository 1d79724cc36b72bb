/*
 * Wraps a signature image value holder as an agenda item. Only describers with the Sign input type
 * and the Image value type are accepted. The shorter constructor supplies a new default value and
 * routes through the full constructor's checks.
 */
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class SignatureAgendaItem : AgendaItem, ISignatureAgendaItem
    {
        private readonly ISignatureAgendaItemValue _Value;

        public SignatureAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new SignatureAgendaItemValue()) { }

        public SignatureAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, ISignatureAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // A Photo describer also holds Image values, so it is stopped by the first check with
            // ArgumentException.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Sign, "Wrong variable describer. Must be a 'Sign' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Image, "Wrong variable describer value. Must be a 'Image' type.");

            _Value = value;
        }

        public ISignatureAgendaItemValue Value => _Value;

        /// <summary>
        /// Produces a new item with a cloned value; the describer instance, index and fixed flag
        /// are carried over unchanged.
        /// </summary>
        public override IAgendaItem Clone()
            => new SignatureAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as ISignatureAgendaItemValue);
    }
}
