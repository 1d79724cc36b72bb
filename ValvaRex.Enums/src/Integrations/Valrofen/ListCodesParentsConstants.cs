using ValvaRex.Enums.Integrations.Valrofen;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    /// <summary>
    /// Parent codes for lists. Short upper-case codes, some with an underscore, matched as exact
    /// text.
    /// </summary>
    [EnumGenerate]
    public class ListCodesParentsConstants
    {
        /// <summary>Lista stati (Lista di stati a seconda delle qualifiche dell'utente)</summary>
        public const string Statuses = "SC";

        /// <summary>Lista delle Attività per stato</summary>
        public const string Tasks = "FC";

        /// <summary>Lista della Classificazione</summary>
        public const string Classification = "CL";

        /// <summary>Lista Infrastruttura Interessata</summary>
        public const string Infrastructure = "TP_I";

        /// <summary>Lista Tipologia di Lavoro</summary>
        public const string WorkType = "TP_L";

        /// <summary>Lista Tipologia di Materiale</summary>
        public const string MaterialType = "TP_M";

        /// <summary>Lista Tipologia Pavimentazione</summary>
        public const string FloorType = "TP_P";

        /// <summary>Lista Urgenza Intervento</summary>
        public const string UrgencyLevel = "LU";

        /// <summary>Lista Comuni Valrofen</summary>
        public const string CityByCenter = "CO";

        /// <summary>Lista Comuni Deroga</summary>
        public const string CityExtra = "CO_EX";

        /// <summary>Lista Nominativi Capocentro</summary>
        public const string CenterManagerDestination = "NO_LO";

        /// <summary>Lista Nominativi Responsabile Appalto o Subappalto</summary>
        public const string ExternalManagerDestination = "NO_IM";
    }
}
