/*
 * Looks up a workflow instance by Guid through TaltaTor Instance and copies eight of its fields
 * into an Instance DTO. It returns null when the business layer finds none.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class InstanceRepository : IInstanceRepository
    {
        public IInstance GetInstance(Guid uiInstance)
        {
            var instance = TaltaTor.Core.Business.Instance.GetInstanceByUIInstance(uiInstance);

            if (instance == null)
            {
                return null;
            }

            // DtBegin and DtEnd sit next to each other, as do IdStepLastDone and IdStepNext. Their
            // order must match the constructor, because swapping either pair may still compile.
            return new DTO.Instance(instance.UiInstance,
                                    instance.IdModelRev,
                                    instance.DtBegin,
                                    instance.DtEnd,
                                    instance.CdStatus,
                                    instance.IdStepLastDone,
                                    instance.IdStepNext,
                                    instance.IdUsOperator);
        }
    }
}
