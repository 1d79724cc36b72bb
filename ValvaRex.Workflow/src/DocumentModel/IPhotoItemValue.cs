/*
 * Photo item value exposing only a hash string, equatable with agenda photo values.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IPhotoItemValue : IItemValue, IEquatable<IPhotoItemValue>, IEquatable<IPhotoAgendaItemValue>
    {
        string Hash { get; }
    }
}
