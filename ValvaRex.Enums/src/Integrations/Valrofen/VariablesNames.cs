/*
 * Lists the Valrofen variable keys as an enum whose members serialize as fixed strings.
 * Newtonsoft's StringEnumConverter and DataContract use the EnumMember value, XmlSerializer uses
 * the XmlEnum value, and ValvaRexValue carries the same text. The members have no explicit
 * numbers, so they count from 0 in declaration order: PK_PlannedWorkSite is 0 and
 * WorkSiteDescription is 14. Adding a member anywhere but at the end shifts the integers of every
 * member after it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    [ValvaRexEnum, JsonConverter(typeof(StringEnumConverter)), DataContract(Name = "VariablesNames")]
    public enum VariablesNames
    {
        /// <summary>
        /// The quoted strings keep their exact case and suffixes, such as the trailing _HIDDEN
        /// here. A renamed C# member still serializes to the same text.
        /// </summary>
        [EnumMember(Value = "PK_pianificato_HIDDEN"), System.Xml.Serialization.XmlEnum("PK_pianificato_HIDDEN"), ValvaRexValue("PK_pianificato_HIDDEN")]
        PK_PlannedWorkSite,
        [EnumMember(Value = "Appalto"), System.Xml.Serialization.XmlEnum("Appalto"), ValvaRexValue("Appalto")]
        Contract,
        [EnumMember(Value = "comune_lotto_pianificato_HIDDEN"), System.Xml.Serialization.XmlEnum("comune_lotto_pianificato_HIDDEN"), ValvaRexValue("comune_lotto_pianificato_HIDDEN")]
        CityManagedByCenter,
        [EnumMember(Value = "comune_extra_lotto_pianificato_HIDDEN"), System.Xml.Serialization.XmlEnum("comune_extra_lotto_pianificato_HIDDEN"), ValvaRexValue("comune_extra_lotto_pianificato_HIDDEN")]
        CityExtraCenter,
        [EnumMember(Value = "Indirizzo"), System.Xml.Serialization.XmlEnum("Indirizzo"), ValvaRexValue("Indirizzo")]
        Address,
        /// <summary>
        /// Zip serializes as Civico. Code that builds or reads these keys as strings must use the
        /// quoted value, not the member name.
        /// </summary>
        [EnumMember(Value = "Civico"), System.Xml.Serialization.XmlEnum("Civico"), ValvaRexValue("Civico")]
        Zip,
        [EnumMember(Value = "Tipo_di_Lavorazione"), System.Xml.Serialization.XmlEnum("Tipo_di_Lavorazione"), ValvaRexValue("Tipo_di_Lavorazione")]
        JobType,
        [EnumMember(Value = "Classificazione"), System.Xml.Serialization.XmlEnum("Classificazione"), ValvaRexValue("Classificazione")]
        Classification,
        [EnumMember(Value = "Livello_urgenza"), System.Xml.Serialization.XmlEnum("Livello_urgenza"), ValvaRexValue("Livello_urgenza")]
        UrgencyLevel,
        [EnumMember(Value = "Tipologia_infrastruttura"), System.Xml.Serialization.XmlEnum("Tipologia_infrastruttura"), ValvaRexValue("Tipologia_infrastruttura")]
        InfrastructureType,
        [EnumMember(Value = "Codice_progetto"), System.Xml.Serialization.XmlEnum("Codice_progetto"), ValvaRexValue("Codice_progetto")]
        ProjectCode,
        [EnumMember(Value = "Codice_commessa"), System.Xml.Serialization.XmlEnum("Codice_commessa"), ValvaRexValue("Codice_commessa")]
        OrderCode,
        [EnumMember(Value = "ID_commessa"), System.Xml.Serialization.XmlEnum("ID_commessa"), ValvaRexValue("ID_commessa")]
        OrderId,
        /// <summary>
        /// This value and the one below are all lowercase, unlike the capitalised keys above, and
        /// the strings are matched as written.
        /// </summary>
        [EnumMember(Value = "appalto_ordine_riepilogo"), System.Xml.Serialization.XmlEnum("appalto_ordine_riepilogo"), ValvaRexValue("appalto_ordine_riepilogo")]
        OrderNumber,
        [EnumMember(Value = "cantiere_descrizione_riepilogo"), System.Xml.Serialization.XmlEnum("cantiere_descrizione_riepilogo"), ValvaRexValue("cantiere_descrizione_riepilogo")]
        WorkSiteDescription
    }

}
