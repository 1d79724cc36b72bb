/*
 * Work-site order data for email, with code, description, contract order, order number, and
 * urgency level code and description.
 */
namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class OrderWorkSiteEmail
    {
        public string WorkSiteCode { get; set; }
        public string WorkSiteDescription { get; set; }
        public string ContractOrder { get; set; }
        public int OrderNumber { get; set; }
        public string UrgencyLevelCode { get; set; }
        public string UrgencyLevelDescription { get; set; }
    }
}
