/*
 * Reads the step definitions of a workflow model revision from the TaltaTor ModelStep business
 * object and copies each into a DTO.ModelStep. A step carries its title, type and message, the yes
 * condition with the ids of the yes and no steps, and its exit status and cause. It also carries
 * parameters, the check and repeater-check conditions with their messages, designer parameters and
 * a value formula. GetStep reads one step of a revision and GetSteps reads all of them.
 */
using System.Collections.Generic;

using TaltaTor.Core;
using TaltaTor.Core.Business;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using System.Linq;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class ModelStepRepository : IModelStepRepository
    {
        /// <summary>
        /// Returns null when the revision has no step with idStep.
        /// </summary>
        public IModelStep GetStep(long idModelRev, long idStep)
        {
            var modelStep = ModelStep.GetStep(idModelRev, idStep);
            if (modelStep == null)
                return null;

            // The seventeen arguments must keep the DTO constructor's order. GetSteps repeats the
            // same list, so both must change together.
            return new DTO.ModelStep(modelStep.IdModelRev,
                                           modelStep.IdStep,
                                           modelStep.TxTitle,
                                           modelStep.CdStepType,
                                           modelStep.TxMessage,
                                           modelStep.TxYesCondition,
                                           modelStep.IdStepYes,
                                           modelStep.IdStepNo,
                                           modelStep.CdExitStatus,
                                           modelStep.CdExitStatusCause,
                                           modelStep.TxParams,
                                           modelStep.TxCheckCondition,
                                           modelStep.TxCheckMessage,
                                           modelStep.TxRepeaterCheckCondition,
                                           modelStep.TxRepeaterCheckMessage,
                                           modelStep.TxDesignerParams,
                                           modelStep.TxValueFormula);
        }


        /// <summary>
        /// Returns null, not an empty list, when the business layer returns null. Otherwise it
        /// returns one DTO per step, in the order of the business list.
        /// </summary>
        public IEnumerable<IModelStep> GetSteps(long idModelRev)
        {
            var modelStepList = ModelStep.GetSteps(idModelRev);
            if (modelStepList == null)
                return null;

            // ToList materialises the DTOs here, so the caller gets a fixed list and enumerating
            // it again does not rerun the projection.
            var steps = modelStepList.Select((modelStep) => new DTO.ModelStep(modelStep.IdModelRev,
                                               modelStep.IdStep,
                                               modelStep.TxTitle,
                                               modelStep.CdStepType,
                                               modelStep.TxMessage,
                                               modelStep.TxYesCondition,
                                               modelStep.IdStepYes,
                                               modelStep.IdStepNo,
                                               modelStep.CdExitStatus,
                                               modelStep.CdExitStatusCause,
                                               modelStep.TxParams, 
                                               modelStep.TxCheckCondition,
                                               modelStep.TxCheckMessage,
                                               modelStep.TxRepeaterCheckCondition,
                                               modelStep.TxRepeaterCheckMessage, 
                                               modelStep.TxDesignerParams,
                                               modelStep.TxValueFormula))
                                     .ToList();

            return steps;
        }
    }
}
