/*
 * Repair data for one work-site instance, with the same six fields as InstanceWorkSite plus a step
 * code, a list of names and a list of flooring type ids.
 */
using System;
using System.Collections.Generic;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class OrderWorkSiteRepairing
    {
        public Guid UiInstance { get; set; }
        public long IdModel { get; set; }
        public DateTime DtInstance { get; set; }
        public string WorkSiteCode { get; set; }
        public string StepCode { get; set; }
        public List<string> Names { get; set; }
        public List<int> FlooringTypesIds { get; set; }
        public bool UpdateOrderNumberRefs { get; set; }
        public string Operator { get; set; }
    }
}
