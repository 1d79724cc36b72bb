/*
 * Work-site order record that combines order data (parent, code, description, contract order,
 * task, status, address, job, order number) with the linked event's status and deletion state.
 * IdEvent is nullable, so null means no event id is set, and IsOpened is nullable too. SpotEvent
 * carries the same kind of flag as IsSpotEvent on OrderWorkSiteShort.
 */
using System;
using ValvaRex.Enums.CommonTypes;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class OrderWorkSite
    {
        public Guid UiParent { get; set; }
        public string CodeParent { get; set; }
        public Guid Id { get; set; }
        public string WorkSiteCode { get; set; }
        public string WorkSiteDescription { get; set; }
        public string ContractOrder { get; set; }
        public long? IdEvent { get; set; }
        public bool HasSuspendedTask { get; set; }
        public string StatusCode { get; set; }
        public string StatusDescription { get; set; }
        public string TaskCode { get; set; }
        public string TaskDescription { get; set; }
        public bool? IsOpened { get; set; }
        public bool Enabled { get; set; }
        public long CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public string Address { get; set; }
        public string JobDescription { get; set; }
        public int NrOrder { get; set; }
        public SharedModel Model { get; set; }
        public string EventStatusCode { get; set; }
        public string EventStatusDescription { get; set; }
        public bool IsEventDeleted { get; set; }
        public bool SpotEvent { get; set; }
    }
}
