/*
 * Keeps workflow cache data in memory, keyed by each entry's ModelRevisionId, so that data from an
 * earlier initialization can be found again by revision id.
 */
using System;
using System.Collections.Generic;
using Conditions;
using ValvaRex.Workflow;

namespace ValvaRex.Device.Workflow.Caching
{
    public class WorkflowCache
    {
        readonly Dictionary<Int64, WorkflowCacheData> _WorkflowCache;

        public WorkflowCache()
        {
            _WorkflowCache = new Dictionary<long, WorkflowCacheData>();
        }

        public void CacheData(WorkflowCacheData workflowCacheData)
        {
            Condition.Requires(workflowCacheData, nameof(workflowCacheData)).IsNotNull();

            // The first data stored for a revision id is kept, and later calls with the same id
            // are ignored. Dictionary.Add would throw on a duplicate key.
            if (!_WorkflowCache.ContainsKey(workflowCacheData.ModelRevisionId))
            {
                _WorkflowCache.Add(workflowCacheData.ModelRevisionId, workflowCacheData);
            }
        }

        public WorkflowCacheData GetCache(Int64 idModelRevision)
        {
            if (_WorkflowCache.ContainsKey(idModelRevision))
            {
                return _WorkflowCache[idModelRevision];
            }

            // A revision id that was never cached gives null.
            return null;
        }


    }
}
