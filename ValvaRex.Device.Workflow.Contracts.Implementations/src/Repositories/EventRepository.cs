/*
 * Resolves an event either by its own Guid or by the Guid of its instance, then maps the TaltaTor
 * EventInfo to a five-field Event DTO. Both lookups return null when the business layer finds
 * nothing.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class EventRepository : IEventRepository
    {
        public IEvent GetEvent(Guid uiEvent)
        {
            var eventInfo = TaltaTor.Core.Business.EventInfo.GetEventInfo(uiEvent);

            if (eventInfo == null)
            {
                return null;
            }

            // GetEventFromInstance repeats this same positional mapping. Any change to the DTO
            // constructor has to be made in both places, keeping the same argument order.
            return new DTO.Event(eventInfo.IdCenter,
                                 eventInfo.IdModel,
                                 eventInfo.IdUs,
                                 eventInfo.UiInstance,
                                 eventInfo.UiEvent);
        }

        public IEvent GetEventFromInstance(Guid uiInstance)
        {
            var eventInfo = TaltaTor.Core.Business.EventInfo.GetEventInfoFromInstance(uiInstance);

            if (eventInfo == null)
            {
                return null;
            }

            return new DTO.Event(eventInfo.IdCenter,
                                 eventInfo.IdModel,
                                 eventInfo.IdUs,
                                 eventInfo.UiInstance,
                                 eventInfo.UiEvent);
        }
    }
}
