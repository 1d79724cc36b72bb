/*
 * Work-site instance entry with instance Guid, model id, instance date, work-site code, an
 * UpdateOrderNumberRefs flag and an operator name.
 */
using System;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class InstanceWorkSite
    {
        public Guid UiInstance { get; set; }
        public long IdModel { get; set; }
        public DateTime DtInstance { get; set; }
        public string WorkSiteCode { get; set; }
        public bool UpdateOrderNumberRefs { get; set; }
        public string Operator { get; set; }
    }
}
