/*
 * Wraps a label value holder as an agenda item, accepting only describers with the Label input
 * type and the Text value type. The shorter constructor creates a new default value, so callers
 * need to supply only the describer, index and fixed flag.
 */
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class LabelAgendaItem : AgendaItem, ILabelAgendaItem
    {
        private readonly ILabelAgendaItemValue _Value;

        public LabelAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new LabelAgendaItemValue()) { }

        /// <summary>
        /// Runs after the base constructor. Checks the value for null first, then the describer's
        /// two types.
        /// </summary>
        public LabelAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, ILabelAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            // Either failed check throws ArgumentException with the message given beside it.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.Label, "Wrong variable describer. Must be a 'Label' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _Value = value;
        }

        public ILabelAgendaItemValue Value => _Value;

        /// <summary>
        /// The copy gets a cloned value and reuses the describer, index and fixed flag.
        /// </summary>
        public override IAgendaItem Clone()
            => new LabelAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as ILabelAgendaItemValue);
    }
}
