/*
 * Pairs an event Guid with an instance Guid and with center, model and IdUs identifiers, all set
 * once in the constructor and read-only afterwards.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class Event : IEvent
    {
        public Event(long idCenter, long idModel, long idUs, Guid uiInstance, Guid uiEvent)
        {
            IdCenter = idCenter;
            IdModel = idModel;
            IdUs = idUs;
            UiInstance = uiInstance;
            UiEvent = uiEvent;
        }

        public long IdCenter { get; }

        public long IdModel { get; }

        public long IdUs { get; }

        public Guid UiInstance { get; }

        public Guid UiEvent { get; }
    }
}
