/*
 * Wraps a serial number value holder as an agenda item. The describer must have the SerialNumber
 * input type and the Text value type. The shorter constructor creates a new default value and
 * delegates to the full constructor, so the checks run on both paths.
 */
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class SerialNumberAgendaItem : AgendaItem, ISerialNumberAgendaItem
    {
        private readonly ISerialNumberAgendaItemValue _Value;

        public SerialNumberAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new SerialNumberAgendaItemValue()) { }

        /// <summary>
        /// Both checks run only after the base constructor has been called with the same describer,
        /// index and flag.
        /// </summary>
        public SerialNumberAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, ISerialNumberAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // Either failed condition throws ArgumentException; for example, a Text-input
            // describer with a Text value fails the first check.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.SerialNumber, "Wrong variable describer. Must be a 'SerialNumber' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _Value = value;
        }

        public ISerialNumberAgendaItemValue Value => _Value;

        /// <summary>
        /// If the cloned value is not an ISerialNumberAgendaItemValue, the as cast gives null and
        /// the constructor throws on it.
        /// </summary>
        public override IAgendaItem Clone()
            => new SerialNumberAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as ISerialNumberAgendaItemValue);
    }
}
