/*
 * Reads the steps recorded for a workflow instance from the TaltaTor business layer and copies
 * each into a DTO.InstanceStep, which callers receive as IInstanceStep. GetStep fetches one step
 * by instance and step id and returns null when none is found. GetSteps fetches every step of the
 * instance and keeps the order of the business list.
 */
using System;
using System.Collections.Generic;
using TaltaTor.Core.Business;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class InstanceStepRepository : IInstanceStepRepository
    {
        public IInstanceStep GetStep(Guid uiInstance, int idStep)
        {
            // Callers receive a DTO built from the eight fields below, not this business object
            // itself.
            var instanceStepProxy = InstanceStep.GetInstanceStep(uiInstance, idStep);

            if (instanceStepProxy == null)
            {
                return null;
            }

            // The argument order is the DTO constructor's positional order and matches the call in
            // GetSteps.
            return new DTO.InstanceStep(instanceStepProxy.UiInstance,
                                        instanceStepProxy.IdModelRev,
                                        instanceStepProxy.IdStep,
                                        instanceStepProxy.IdUsStep,
                                        instanceStepProxy.DtStep,
                                        instanceStepProxy.PrOrder,
                                        instanceStepProxy.CdAction,
                                        instanceStepProxy.CdStatus);
        }

        public IEnumerable<IInstanceStep> GetSteps(Guid uiInstance)
        {
            List<InstanceStep> instanceSteps = InstanceStep.GetInstanceSteps(uiInstance);
            var instanceStepList = new List<DTO.InstanceStep>();
            foreach (var instanceStep in instanceSteps)
            {
                // Identifiers are cast to int explicitly here, while GetStep passes the same
                // properties uncast; keep the eight arguments in the same order in both methods.
                instanceStepList.Add(new DTO.InstanceStep(instanceStep.UiInstance,
                                                          (int)instanceStep.IdModelRev,
                                                          (int)instanceStep.IdStep,
                                                          (int)instanceStep.IdUsStep,
                                                          instanceStep.DtStep,
                                                          instanceStep.PrOrder,
                                                          instanceStep.CdAction,
                                                          instanceStep.CdStatus));
            }

            // When the business list is empty, the result is an empty list, not null as in
            // GetStep.
            return instanceStepList;
        }
    }
}
