/*
 * Returns all value rows attached to one event, keyed by the event Guid.
 */
using System;
using System.Collections.Generic;

using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IEventObjectRepository
    {
        IEnumerable<IEventObject> GetEventObjects(Guid uiEvent);
    }
}
