/*
 * Signature item value exposing a hash string, equatable with agenda signature values.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface ISignatureItemValue : IItemValue, IEquatable<ISignatureItemValue>, IEquatable<ISignatureAgendaItemValue>
    {
        string Hash { get; }
    }
}
