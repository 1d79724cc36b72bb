/*
 * Identifies an order event to delete by work-site code and by event, user, center and model ids.
 */
namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class DeleteOrderEventWorkSite
    {
        public string WorkSiteCode { get; set; }
        public long IdEvent { get; set; }
        public long IdUs { get; set; }
        public long IdCenter { get; set; }
        public long IdModel { get; set; }

    }
}
