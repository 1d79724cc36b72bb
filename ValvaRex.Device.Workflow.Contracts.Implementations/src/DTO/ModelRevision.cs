/*
 * Holds one revision of a model as read-only values: revision and model ids, an entry step id, a
 * number, dates, a status code, approval fields, a note, a multiuser flag and a parameter string.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class ModelRevision : IModelRevision
    {
        public long IdModelRev { get; }

        public long IdModel { get; }

        public long IdStepEntry { get; }

        public int NrRevision { get; }

        public DateTime DtRevision { get; }

        public string CdRevisionStatus { get; }

        public long IdUsApprove { get; }

        public DateTime DtApprove { get; }

        public string TxNote { get; }

        public bool IsMultiuser { get; }

        public string TxParams { get; }

        /// <summary>
        /// The parameter isMultiUser differs in case from the property IsMultiuser. IdUsApprove and
        /// DtApprove are non-nullable, so every revision carries some value in them.
        /// </summary>
        public ModelRevision(long idModelRev, long idModel, long idStepEntry, int nrRevision, DateTime dtRevision, string cdRevisionStatus, long idUsApprove, DateTime dtApprove, string txNote, bool isMultiUser, string txParams)
        {
            IdModelRev = idModelRev;
            IdModel = idModel;
            IdStepEntry = idStepEntry;
            NrRevision = nrRevision;
            DtRevision = dtRevision;
            CdRevisionStatus = cdRevisionStatus;
            IdUsApprove = idUsApprove;
            DtApprove = dtApprove;
            TxNote = txNote;
            IsMultiuser = isMultiUser;
            TxParams = txParams;
        }
    }
}
