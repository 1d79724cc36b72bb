/*
 * Contract for starting a workflow run: initialization returns cache data, and the manager
 * supplies the entry step, revision and UI ids, and a GPS flag.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.State;

namespace ValvaRex.Workflow.Workflow
{
    public interface IWorkflowManager
    {
        Task<WorkflowCacheData> InitializeAsync();

        /// <summary>
        /// A call with no arguments binds to the parameterless overload, because C# prefers the
        /// candidate that needs no default arguments.
        /// </summary>
        Task<WorkflowCacheData> InitializeAsync(IEnumerable<IEventObject> eventObjects = null);

        Task<IStepStateBase> GetEntryStepAsync();

        long IdModelRevision { get; }

        Guid UiInstance { get; }

        Guid? UiEvent { get; }

        bool HasGPSObject { get; }
    }
}
