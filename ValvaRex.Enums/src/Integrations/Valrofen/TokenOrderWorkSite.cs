/*
 * Pairs a token string with a list of InstanceWorkSite entries.
 */
using System.Collections.Generic;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class TokenOrderWorkSite
    {
        public string Token{ get; set; }
        public List<InstanceWorkSite> WorkSites { get; set; }
    }
}
