using System;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// List value preset by the agenda: the plain value under the agenda type.
    /// </summary>
    internal class ListAgendaItemValue : ListItemValue, IListAgendaItemValue
    {
        public ListAgendaItemValue() : base()
        {
        }

        public ListAgendaItemValue(Guid uiListItem, string code, string description) : base(uiListItem, code, description)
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
