using System;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Check box value preset by the agenda: the plain value under the agenda type.
    /// </summary>
    internal class CheckAgendaItemValue : CheckItemValue, ICheckAgendaItemValue
    {
        public CheckAgendaItemValue() : base()
        {
        }

        public CheckAgendaItemValue(bool value) : base(value)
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
