/*
 * For one event id, groups that event's objects, agenda list items and agenda steps into three
 * lists.
 */
using System.Collections.Generic;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedDicEventObject
    {
        public long IdEvent { get; set; }
        public List<SharedEventObject> EventObjectList { get; set; }
        public List<SharedListItemAgenda> ListItemsAgenda { get; set; }
        public List<SharedStepAgenda> Steps { get; set; }

    }
}
