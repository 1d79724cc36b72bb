/*
 * GPS item value with an address, nullable coordinates and timestamp, equatable with plain and
 * agenda GPS values.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IGpsItemValue : IItemValue, IEquatable<IGpsItemValue>, IEquatable<IGpsAgendaItemValue>
    {
        string Address { get; }
        double? Latitude { get; }
        double? Longitude { get; }
        DateTime? Timestamp { get; }
    }
}
