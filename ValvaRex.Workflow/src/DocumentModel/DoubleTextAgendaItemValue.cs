using System;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Decimal value preset by the agenda: the plain value under the agenda type.
    /// </summary>
    internal class DoubleTextAgendaItemValue : DoubleTextItemValue, IDoubleTextAgendaItemValue
    {
        public DoubleTextAgendaItemValue() : base()
        {
        }

        public DoubleTextAgendaItemValue(double value) : base(value)
        {
        }

        /// <summary>
        /// The value never changes after construction, so a member-wise copy is a full copy that
        /// keeps the agenda type.
        /// </summary>
        public override IItemValue Clone()
        {
            return (IItemValue)MemberwiseClone();
        }
    }
}
