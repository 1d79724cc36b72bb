/*
 * Master data for one work-site instance, covering identifiers, classification, project and order
 * codes, urgency and infrastructure ids, material and conduct amounts, and city, address and job
 * details. UrgencyLevelId, InfrastructureId, IdCity and IdJob can be null, while Material and
 * Conduct default to 0. Event holds an ImportEvent beside the IsFromEvent flag, and
 * UpdateOrderNumberRefs and Operator repeat fields of InstanceWorkSite, with UpdateMasterData
 * added.
 */
using System;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class OrderWorkSiteMasterData
    {
        public Guid UiInstance { get; set; }
        public long IdModel { get; set; }
        public DateTime DtInstance { get; set; }
        public string WorkSiteCode { get; set; }
        public string Classification { get; set; }
        public string ProjectCode { get; set; }
        public string OrderCode { get; set; }
        public string OrderId { get; set; }
        public int? UrgencyLevelId { get; set; }
        public int? InfrastructureId { get; set; }
        public double Material { get; set; }
        public double Conduct { get; set; }
        public bool InterruptionRequest { get; set; }
        public int? IdCity { get; set; }
        public string City { get; set; }
        public string Address { get; set; }
        public string Zip { get; set; }
        public int? IdJob { get; set; }
        public string JobDescriptionExtraInfo { get; set; }
        public bool IsFromEvent { get; set; }
        public ImportEvent Event { get; set; }
        public bool UpdateOrderNumberRefs{ get; set; }
        public string Operator { get; set; }
        public bool UpdateMasterData { get; set; }

    }

}
