using System;
using System.Linq;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Save;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// PDF preview value preset by the agenda: the plain value under the agenda type.
    /// </summary>
    internal class PdfPreviewAgendaItemValue : PdfPreviewItemValue, IPdfPreviewAgendaItemValue
    {
        public PdfPreviewAgendaItemValue() : base()
        {
        }

        public PdfPreviewAgendaItemValue(IWorkflowSaveData value) : base(value)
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
