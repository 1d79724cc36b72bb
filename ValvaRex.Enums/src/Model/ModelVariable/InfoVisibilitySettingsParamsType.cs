/*
 * Declares the four settings sections, Documents, Infos, Details and Categories, whose serialized
 * strings equal their member names. The attribute values set those strings, not the member names,
 * so a member can be renamed without changing stored data as long as the attribute values stay the
 * same.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.Serialization;

    [Utils.ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
    [System.Runtime.Serialization.DataContractAttribute(Name = "InfoVisibilitySettingsParamsType")]
    public enum InfoVisibilitySettingsParamsType
    {
        /// <summary>
        /// No explicit numbers are given, so Documents is 0 and the others follow in declaration
        /// order; inserting a member above another renumbers it.
        /// </summary>
        [Utils.ValvaRexValue("Documents")]
        [System.Xml.Serialization.XmlEnumAttribute("Documents")]
        [System.Runtime.Serialization.EnumMember(Value = "Documents")]
        Documents,

        [Utils.ValvaRexValue("Infos")]
        [System.Xml.Serialization.XmlEnumAttribute("Infos")]
        [System.Runtime.Serialization.EnumMember(Value = "Infos")]
        Infos,

        [Utils.ValvaRexValue("Details")]
        [System.Xml.Serialization.XmlEnumAttribute("Details")]
        [System.Runtime.Serialization.EnumMember(Value = "Details")]
        Details,

        [Utils.ValvaRexValue("Categories")]
        [System.Xml.Serialization.XmlEnumAttribute("Categories")]
        [System.Runtime.Serialization.EnumMember(Value = "Categories")]
        Categories,
    }
}
