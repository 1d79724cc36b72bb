/*
 * PDF preview item value wrapping an IWorkflowSaveData object, equatable with its agenda
 * counterpart.
 */
using System;
using ValvaRex.Workflow.Contracts.Save;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IPdfPreviewItemValue : IItemValue, IEquatable<IPdfPreviewItemValue>, IEquatable<IPdfPreviewAgendaItemValue>
    {
        IWorkflowSaveData Value { get; }
    }
}
