using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// PDF preview entry. It is tied to the PdfPreview input type with a Text value.
    /// </summary>
    internal class PdfPreviewAgendaItem : AgendaItem, IPdfPreviewAgendaItem
    {
        private readonly IPdfPreviewAgendaItemValue _Value;

        public PdfPreviewAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue) : this(variableDescriber, index, isFixedValue, new PdfPreviewAgendaItemValue()) { }

        /// <summary>
        /// A null value throws first. A describer that is not PdfPreview, or that does not hold
        /// Text, then throws ArgumentException.
        /// </summary>
        public PdfPreviewAgendaItem(IVariableDescriber variableDescriber, int index, bool isFixedValue, IPdfPreviewAgendaItemValue value) : base(variableDescriber, index, isFixedValue)
        {
            value.Requires(nameof(value)).IsNotNull();

            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.PdfPreview, "Wrong variable describer. Must be a 'Pdf Preview' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer value. Must be a 'Text' type.");

            _Value = value;
        }

        public IPdfPreviewAgendaItemValue Value => _Value;

        /// <summary>
        /// Clones only the value. If the clone has another type, the cast gives null and
        /// construction fails.
        /// </summary>
        public override IAgendaItem Clone()
            => new PdfPreviewAgendaItem(VariableDescriber, Index, IsFixedValue, _Value.Clone() as IPdfPreviewAgendaItemValue);
    }
}
