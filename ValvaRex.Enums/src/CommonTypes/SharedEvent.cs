/*
 * Full event record holding the owning center and model ids, time span, audit fields, status
 * details and display colours. Unlike SharedAgendaEvent, Start and End are non-nullable, so an
 * unset value reads as DateTime.MinValue rather than null. Related data hangs off three
 * references: a SharedModel, a SharedDicEventObject carrying the event's objects, list items and
 * steps, and an OrderWorkSiteShort summary.
 */
using System;
using ValvaRex.Enums.Integrations.Valrofen;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedEvent
    {
        public long IdCenter { get; set; }
        public long IdModel { get; set; }
        public long? IdUs { get; set; }
        public Guid? UiInstance { get; set; }
        public string IdForeignKeySystem { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool AllDay { get; set; }
        public string Note { get; set; }
        public bool IsValid { get; set; }
        public long CreatedBy { get; set; }
        public DateTime Created { get; set; }
        public long UpdatedBy { get; set; }
        public DateTime Updated { get; set; }
        public Guid UiSync { get; set; }
        public int IdEventStatus { get; set; }
        public string StatusCode { get; set; }
        public string StatusDescription { get; set; }
        public bool? IsDeleted { get; set; }
        public long Id { get; set; }
        public bool IsHoliday { get; set; }
        /// <summary>
        /// These three colour strings match the colour fields of SharedEventStatusType and sit
        /// beside IdEventStatus, StatusCode and StatusDescription.
        /// </summary>
        public string BackGroundColor { get; set; }
        public string BorderColor { get; set; }
        public string TextColor { get; set; }
        public bool IsOrderWorkSite { get; set; }
        public SharedModel Model { get; set; }
        public SharedDicEventObject DicEventObjects { get; set; }
        public OrderWorkSiteShort OrderWorkSite { get; set; }
    }
}
