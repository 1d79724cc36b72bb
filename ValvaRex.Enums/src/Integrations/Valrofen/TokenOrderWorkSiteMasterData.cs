/*
 * Pairs a token string with a list of OrderWorkSiteMasterData entries.
 */
using System.Collections.Generic;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class TokenOrderWorkSiteMasterData
    {
        public string Token { get; set; }
        public List<OrderWorkSiteMasterData> WorkSitesMasterData { get; set; }
    }
}
