using System;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Fixed list value preset by the agenda: the plain value under the agenda type.
    /// </summary>
    internal class FixedListAgendaItemValue : FixedListItemValue, IFixedListAgendaItemValue
    {
        public FixedListAgendaItemValue() : base()
        {
        }

        public FixedListAgendaItemValue(string description) : base(description)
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
