/*
 * Fixed variable-name strings for work-site data, held as public constants on a class marked with
 * EnumGenerate. Each constant gives an English member name to a fixed string value, and three of
 * the values end in _HIDDEN. Const values are copied into referencing assemblies at build time, so
 * after a value changes those assemblies must be rebuilt.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    [EnumGenerate]
    public class VariablesNamesConstants
    {
        public const string PK_PlannedWorkSite = "PK_pianificato_HIDDEN";
        public const string Contract = "Appalto";
        public const string CityManagedByCenter = "comune_lotto_pianificato_HIDDEN";
        public const string CityExtraCenter = "comune_extra_lotto_pianificato_HIDDEN";
        /// <summary>
        /// Address, Zip, Classification, ProjectCode, OrderCode and OrderId share their names with
        /// properties of OrderWorkSiteMasterData.
        /// </summary>
        public const string Address = "Indirizzo";
        public const string Zip = "Civico";
        public const string JobType = "Tipo_di_Lavorazione";
        public const string Classification = "Classificazione";
        public const string UrgencyLevel = "Livello_urgenza";
        public const string InfrastructureType = "Tipologia_infrastruttura";
        public const string ProjectCode = "Codice_progetto";
        public const string OrderCode = "Codice_commessa";
        public const string OrderId = "ID_commessa";
        public const string OrderNumber = "appalto_ordine_riepilogo";
        public const string WorkSiteDescription = "cantiere_descrizione_riepilogo";
    }


}
