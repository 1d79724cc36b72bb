using System;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Item holding a signature value.
    /// </summary>
    internal interface ISignatureItem : IItem<ISignatureItemValue>, IEquatable<ISignatureItem>
    {
    }
}
