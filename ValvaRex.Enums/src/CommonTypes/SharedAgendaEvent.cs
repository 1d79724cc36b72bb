/*
 * Agenda event data holder with identifiers, owning user, optional time span, status and deletion
 * flags, and a sequence of SharedAgendaEventObject entries. Start, End and IsDeleted are nullable
 * here, so any consumer must handle a missing value rather than assume a default date or flag.
 */
using System;
using System.Collections.Generic;
using ValvaRex.Enums.Integrations.Valrofen;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedAgendaEvent
    {
        public long? Id { get; set; }
        public long? IdModel { get; set; }
        public string ModelTitle { get; set; }

        public string User { get; set; }
        public Guid? UiInstance { get; set; }
        public string IdForeignKeySystem { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public bool AllDay { get; set; }
        public string Note { get; set; }
        public string StatusCode { get; set; }
        public string StatusDescription { get; set; }
        public bool? IsDeleted { get; set; }
        public bool IsHoliday { get; set; }
        /// <summary>
        /// Nothing in this class initialises this sequence, so it can be null and needs a null
        /// check before enumeration.
        /// </summary>
        public IEnumerable<SharedAgendaEventObject> AgendaEventObjects { get; set; }
    }
}
