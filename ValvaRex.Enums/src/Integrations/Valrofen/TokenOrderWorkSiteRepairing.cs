/*
 * Pairs a token string with a list of OrderWorkSiteRepairing entries.
 */
using System.Collections.Generic;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class TokenOrderWorkSiteRepairing
    {
        public string Token { get; set; }
        public List<OrderWorkSiteRepairing> WorkSitesRepairing { get; set; }
    }
}
