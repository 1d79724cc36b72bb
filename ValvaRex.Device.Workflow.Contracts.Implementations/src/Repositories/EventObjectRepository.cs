/*
 * Loads the objects attached to one event, identified by its Guid, from TaltaTor EventObject and
 * copies each one into an EventObject DTO. A null result from the business call is returned as
 * null, while zero rows produce an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class EventObjectRepository : IEventObjectRepository
    {
        public IEnumerable<IEventObject> GetEventObjects(Guid uiEvent)
        {
            var objects = TaltaTor.Core.Business.EventObject.GetEventsObjectsFromUiEvent(uiEvent);

            if (objects == null)
            {
                return null;
            }

            // Sixteen values are copied positionally, including every value column from TxValue to
            // BitValue, whatever CdValueType holds. The order must match the DTO constructor, and
            // swapping two arguments of the same type would compile unnoticed. ToList materializes
            // the projection immediately, so the caller does not get a deferred query.
            return objects.Select(eventObject => new DTO.EventObject(eventObject.UiEvent,
                                                                     eventObject.CdInputType,
                                                                     eventObject.CdName,
                                                                     eventObject.IdStep,
                                                                     eventObject.PrIndex,
                                                                     eventObject.PrRow,
                                                                     eventObject.IsFixedValue,
                                                                     eventObject.CdVarKey,
                                                                     eventObject.CdValueType,
                                                                     eventObject.TxValue,
                                                                     eventObject.FlValue,
                                                                     eventObject.DtValue,
                                                                     eventObject.NrValue,
                                                                     eventObject.UiValue,
                                                                     eventObject.ImValue,
                                                                     eventObject.BitValue)).ToList();
        }
    }
}
