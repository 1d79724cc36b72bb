/*
 * String constants naming user lists for work sites, contract orders, demolitions and repairs,
 * marked with EnumGenerate like the other constant sets.
 */
namespace ValvaRex.Enums.Integrations.Valrofen
{
    [EnumGenerate]
    public class UserListCodesParentsConstants
    {
        public const string WorkSites = "Cantieri";
        public const string WorkSiteAddress = "Cantiere_indirizzo";
        public const string WorkSiteJob = "Cantiere_lavorazione";
        public const string WorkSiteProject = "Cantiere_progetto";
        public const string ContractOrder = "OrdineAppalto";
        public const string DemolitionsRepairing = "Demolizioni_riparazioni";
        public const string NamesRepairing = "Nominativi_riparazioni";
    }
}
