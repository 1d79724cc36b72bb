using System;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Label value preset by the agenda: the plain value under the agenda type.
    /// </summary>
    internal class LabelAgendaItemValue : LabelItemValue, ILabelAgendaItemValue
    {
        public LabelAgendaItemValue() : base()
        {
        }

        public LabelAgendaItemValue(string value) : base(value)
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
