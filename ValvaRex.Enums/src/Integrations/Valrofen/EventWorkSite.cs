/*
 * Event summary tied to a work site, with ids, status id, code and description, deletion flag,
 * creator and creation time, and the event's SharedModel. IsDeleted is a plain bool here, unlike
 * the nullable one on SharedEvent.
 */
using System;
using ValvaRex.Enums.CommonTypes;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class EventWorkSite
    {
        public long IdEvent { get; set; }
        public long IdCenter { get; set; }
        public int IdEventStatus  { get; set; }
        public string EventStatusCode { get; set; }
        public string EventStatusDescription { get; set; }
        public bool IsDeleted { get; set; }
        public long CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public SharedModel Model { get; set; }
    }
}
