/*
 * Saveable named value tied to an instance Guid, with a string value-type code and one slot for
 * each kind of value: text, double, date, int, Guid, bytes and bool.
 */
using System;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IInstanceRef : ISaveableDTO
    {
        Guid UiInstance { get; }

        string CdName { get; }

        string CdValueType { get; }

        string TxValue { get; }

        double FlValue { get; }

        DateTime DtValue { get; }

        int NrValue { get; }

        Guid UiValue { get; }

        byte[] ImValue { get; }

        bool BitValue { get; }
    }
}
