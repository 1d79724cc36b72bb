/*
 * Read-only revision of a model: its entry step id, revision number and date, status, approving
 * user and date, note, multiuser flag and parameter text.
 */
using System;

namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IModelRevision
    {
        long IdModelRev { get; }

        long IdModel { get; }

        long IdStepEntry { get; }

        int NrRevision { get; }

        DateTime DtRevision { get; }

        string CdRevisionStatus { get; }

        long IdUsApprove { get; }

        DateTime DtApprove { get; }

        string TxNote { get; }

        bool IsMultiuser { get; }

        string TxParams { get; }
    }
}
