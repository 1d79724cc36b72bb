/*
 * Read-only value row attached to an event through UiEvent, placed by step, index and row, with
 * its value held in one of several typed slots.
 */
using System;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IEventObject
    {
        Guid UiEvent { get; }

        string CdInputType { get; }

        string CdName { get; }

        long IdStep { get; }

        int PrIndex { get; }

        int PrRow { get; }

        bool IsFixedValue { get; }

        string CdVarKey { get; }

        /// <summary>
        /// CdValueType is a string code kept next to the typed slots, TxValue through BitValue.
        /// </summary>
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
