/*
 * Short work-site summary with a code, a description and a spot-event flag.
 */
namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class OrderWorkSiteShort
    {
        public string WorkSiteCode { get; set; }
        public string WorkSiteDescription { get; set; }
        public bool IsSpotEvent { get; set; }
    }
}
