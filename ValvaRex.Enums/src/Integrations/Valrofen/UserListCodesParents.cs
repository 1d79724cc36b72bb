/*
 * Declares the list-code parent keys for the Valrofen integration as an enum whose members
 * serialize as fixed strings. Newtonsoft's StringEnumConverter and DataContract take the
 * EnumMember value, and XmlSerializer takes the XmlEnum value. Changing a quoted string alters the
 * data exchanged; renaming a member does not.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    [ValvaRexEnum, JsonConverter(typeof(StringEnumConverter)), DataContract(Name = "UserListCodesParents")]
    public enum UserListCodesParents
    {
        /// <summary>
        /// Each member repeats one string in EnumMember, XmlEnum and ValvaRexValue. Keep all three
        /// equal so that every serializer produces the same text, for example Cantieri for
        /// WorkSites.
        /// </summary>
        [EnumMember(Value = "Cantieri"), System.Xml.Serialization.XmlEnum("Cantieri"), ValvaRexValue("Cantieri")]
        WorkSites,
        [EnumMember(Value = "Cantiere_indirizzo"), System.Xml.Serialization.XmlEnum("Cantiere_indirizzo"), ValvaRexValue("Cantiere_indirizzo")]
        WorkSiteAddress,
        [EnumMember(Value = "Cantiere_lavorazione"), System.Xml.Serialization.XmlEnum("Cantiere_lavorazione"), ValvaRexValue("Cantiere_lavorazione")]
        WorkSiteJob,
        [EnumMember(Value = "Cantiere_progetto"), System.Xml.Serialization.XmlEnum("Cantiere_progetto"), ValvaRexValue("Cantiere_progetto")]
        WorkSiteProject,
    	[EnumMember(Value = "OrdineAppalto"), System.Xml.Serialization.XmlEnum("OrdineAppalto"), ValvaRexValue("OrdineAppalto")]
        ContractOrder,
        [EnumMember(Value = "Demolizioni_riparazioni"), System.Xml.Serialization.XmlEnum("Demolizioni_riparazioni"), ValvaRexValue("Demolizioni_riparazioni")]
        DemolitionsRepairing,
        [EnumMember(Value = "Nominativi_riparazioni"), System.Xml.Serialization.XmlEnum("Nominativi_riparazioni"), ValvaRexValue("Nominativi_riparazioni")]
        NamesRepairing
    }
}
