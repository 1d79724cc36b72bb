/*
 * Reads the recorded steps of an instance, either one at a time or all together.
 */
using System;
using System.Collections.Generic;

using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IInstanceStepRepository
    {
        IInstanceStep GetStep(Guid uiInstance, int idStep);

        /// <summary>
        /// Each returned step carries PrOrder, which gives its position in the run.
        /// </summary>
        IEnumerable<IInstanceStep> GetSteps(Guid uiInstance);
    }
}
