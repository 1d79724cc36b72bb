using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a PDF preview value.
    /// </summary>
    internal interface IPdfPreviewItem : IItem<IPdfPreviewItemValue>, IEquatable<IPdfPreviewItem>
    {
    }
}
