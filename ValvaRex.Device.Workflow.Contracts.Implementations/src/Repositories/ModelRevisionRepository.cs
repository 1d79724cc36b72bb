/*
 * Reads one model revision by id and copies its eleven fields into a DTO.ModelRevision: ids and
 * revision number, approval data, note, the multi-user flag and parameters. Returns null when no
 * revision is found.
 */
using System;

using TaltaTor.Core;
using TaltaTor.Core.Business;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class ModelRevisionRepository : IModelRevisionRepository
    {
        public IModelRevision GetModelRevision(long idModelRevision)
        {
            // Convert.ToInt32 throws OverflowException for ids outside the Int32 range, so a
            // revision id such as 2147483648 fails before the query runs.
            var modelRevision = ModelRevision.GetModelRevision(Convert.ToInt32(idModelRevision));
            if (modelRevision == null)
                return null;
            return new DTO.ModelRevision(modelRevision.IdModelRev,
                                           modelRevision.IdModel,
                                           modelRevision.IdStepEntry,
                                           modelRevision.NrRevision,
                                           modelRevision.DtRevision,
                                           modelRevision.CdRevisionStatus,
                                           modelRevision.IdUsApprove,
                                           modelRevision.DtApprove,
                                           modelRevision.TxNote,
                                           modelRevision.IsMultiuser,
                                           modelRevision.TxParams);
        }
    }
}
