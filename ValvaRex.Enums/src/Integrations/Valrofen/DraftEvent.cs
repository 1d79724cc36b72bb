/*
 * Minimal draft event data with user, center and model ids, a note, a start time and an all-day
 * flag.
 */
using System;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class DraftEvent
    {
        public long IdUs { get; set; }
        public long IdCenter { get; set; }
        public long IdModel { get; set; }
        public string Note { get; set; }
        public DateTime Start { get; set; }
        public bool AllDay { get; set; }
    }
}
