/*
 * Reads an event either by its own Guid or by the instance Guid it refers to.
 */
using System;

using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IEventRepository
    {
        IEvent GetEvent(Guid uiEvent);

        IEvent GetEventFromInstance(Guid uiInstance);
    }
}
