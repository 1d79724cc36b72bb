/*
 * Lists 27 notification codes, numbered 0 to 26 in declaration order. For every member, the
 * EnumMember, XmlEnum and ValvaRexValue text equals the member name. Newtonsoft JSON (through
 * StringEnumConverter), DataContract and XmlSerializer therefore all write that name, for example
 * REPORT for value 4. A new member needs the same text in all three attributes, or the serializers
 * will disagree on how it is written.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;
using System.Xml.Serialization;


namespace ValvaRex.Enums.Services.WebNotification
{
    /// <summary>
    /// Used to sent notification to user
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "WebNotification")]
    public enum WebNotification
    {
        /// <summary>
        /// CSTCSV is 0, so an unassigned WebNotification value reads as CSTCSV rather than as an
        /// empty or unset state.
        /// </summary>
        [EnumMember(Value = "CSTCSV")][XmlEnum("CSTCSV")][ValvaRexValue("CSTCSV")]CSTCSV,
        [EnumMember(Value = "PROCSV")][XmlEnum("PROCSV")][ValvaRexValue("PROCSV")]PROCSV,
        [EnumMember(Value = "CATDIS")][XmlEnum("CATDIS")][ValvaRexValue("CATDIS")]CATDIS,
        [EnumMember(Value = "LISTDIS")][XmlEnum("LISTDIS")][ValvaRexValue("LISTDIS")]LISTDIS,
        [EnumMember(Value = "REPORT")][XmlEnum("REPORT")][ValvaRexValue("REPORT")]REPORT,
        [EnumMember(Value = "CATCSV")][XmlEnum("CATCSV")][ValvaRexValue("CATCSV")]CATCSV,
        [EnumMember(Value = "LSTCSV")][XmlEnum("LSTCSV")][ValvaRexValue("LSTCSV")]LSTCSV,
        [EnumMember(Value = "USLTCSV")][XmlEnum("USLTCSV")][ValvaRexValue("USLTCSV")]USLTCSV,
        [EnumMember(Value = "AGECSV")][XmlEnum("AGECSV")][ValvaRexValue("AGECSV")]AGECSV,
        [EnumMember(Value = "SETDIS")][XmlEnum("SETDIS")][ValvaRexValue("SETDIS")]SETDIS,
        [EnumMember(Value = "REGDIS")][XmlEnum("REGDIS")][ValvaRexValue("REGDIS")]REGDIS,
        [EnumMember(Value = "USLTDIS")][XmlEnum("USLTDIS")][ValvaRexValue("USLTDIS")]USLTDIS,
        [EnumMember(Value = "SYNCLOG")][XmlEnum("SYNCLOG")][ValvaRexValue("SYNCLOG")]SYNCLOG,
        [EnumMember(Value = "VIEWDIS")][XmlEnum("VIEWDIS")][ValvaRexValue("VIEWDIS")]VIEWDIS,
        [EnumMember(Value = "VIEWSCH")][XmlEnum("VIEWSCH")][ValvaRexValue("VIEWSCH")]VIEWSCH,
        [EnumMember(Value = "WARNINGREADONLY")][XmlEnum("WARNINGREADONLY")][ValvaRexValue("WARNINGREADONLY")]WARNINGREADONLY,
        [EnumMember(Value = "YTBTUT")][XmlEnum("YTBTUT")][ValvaRexValue("YTBTUT")]YTBTUT,
        [EnumMember(Value = "RUNVIE")][XmlEnum("RUNVIE")][ValvaRexValue("RUNVIE")]RUNVIE,
        [EnumMember(Value = "GROUPDIS")][XmlEnum("GROUPDIS")][ValvaRexValue("GROUPDIS")]GROUPDIS,
        [EnumMember(Value = "DELMODEL")][XmlEnum("DELMODEL")][ValvaRexValue("DELMODEL")]DELMODEL,
        /// <summary>
        /// The EXPORT_ members take 20 to 26. They are the only codes here with underscores, and
        /// each code keeps the underscore exactly as its member name does.
        /// </summary>
        [EnumMember(Value = "EXPORT_CUSTOMERS")][XmlEnum("EXPORT_CUSTOMERS")][ValvaRexValue("EXPORT_CUSTOMERS")]EXPORT_CUSTOMERS,
        [EnumMember(Value = "EXPORT_PRODUCTS")][XmlEnum("EXPORT_PRODUCTS")][ValvaRexValue("EXPORT_PRODUCTS")]EXPORT_PRODUCTS,
        [EnumMember(Value = "EXPORT_CATEGORIES")][XmlEnum("EXPORT_CATEGORIES")][ValvaRexValue("EXPORT_CATEGORIES")]EXPORT_CATEGORIES,
        [EnumMember(Value = "EXPORT_LISTITEMS")][XmlEnum("EXPORT_LISTITEMS")][ValvaRexValue("EXPORT_LISTITEMS")]EXPORT_LISTITEMS,
        [EnumMember(Value = "EXPORT_USERSLISTS")][XmlEnum("EXPORT_USERSLISTS")][ValvaRexValue("EXPORT_USERSLISTS")]EXPORT_USERSLISTS,
        [EnumMember(Value = "EXPORT_AGENDA")][XmlEnum("EXPORT_AGENDA")][ValvaRexValue("EXPORT_AGENDA")]EXPORT_AGENDA,
        /// <summary>
        /// EXPORT_DASHBOARDS is the last member, at 26, and has no trailing comma, so appending a
        /// member means adding a comma here first.
        /// </summary>
        [EnumMember(Value = "EXPORT_DASHBOARDS")][XmlEnum("EXPORT_DASHBOARDS")][ValvaRexValue("EXPORT_DASHBOARDS")]EXPORT_DASHBOARDS
    }
}
