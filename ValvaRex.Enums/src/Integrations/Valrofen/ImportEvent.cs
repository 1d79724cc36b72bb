/*
 * Event data for import that names its model by title and its user by email instead of numeric
 * ids, and adds a foreign key, time span, note, status code, instance Guid and a list of
 * ImportEventDetail values. EventDetails stays null unless it is set.
 */
using System;
using System.Collections.Generic;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class ImportEvent
    {
        public string ModelTitle { get; set; }
        public string UserEmail { get; set; }
        public string IdForeignKeySystem { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool AllDay { get; set; }
        public string Note { get; set; }
        public string EventStatusCode { get; set; }
        public Guid UiInstance { get; set; }
        public List<ImportEventDetail> EventDetails { get; set; }
        
    }
}
