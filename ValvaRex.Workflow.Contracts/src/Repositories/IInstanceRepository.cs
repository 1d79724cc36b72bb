/*
 * Reads one workflow instance by its Guid.
 */
using System;

using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IInstanceRepository
    {
        IInstance GetInstance(Guid uiInstance);
    }
}
