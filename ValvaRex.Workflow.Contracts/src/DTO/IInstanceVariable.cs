using System;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Workflow.Contracts.DTO
{
    /// <summary>
    /// Variable value in an instance; PrIndex tells repeated values of one variable apart.
    /// </summary>
    public interface IInstanceVariable : ISaveableDTO
    {
        Guid UiInstance { get; }

        long IdModelRev { get; }

        long IdVariable { get; }

        int PrIndex { get; }

        /// <summary>
        /// Row stored in PR_ROW; a value made without one takes its index as row.
        /// </summary>
        int PrRow => PrIndex;

        long IdStep { get; }

        string CdName { get; }

        /// <summary>
        /// CdVarKey adds a key within the same variable, step and index.
        /// </summary>
        string CdVarKey { get; }

        /// <summary>
        /// CdValueType selects which typed value field is meaningful.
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
