/*
 * Defines request statuses as an enum with matching text attributes, plus a constants class that
 * repeats the same strings where compile-time values are needed.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business
{
    /// <summary>
    /// Possible statuses for a request
    /// </summary>
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "RequestStatusTypes")]
    public enum RequestStatusTypes
    {
        [EnumMember(Value = "OPEN"), XmlEnum("OPEN"), ValvaRexValue("OPEN")]
        OPEN,
        [EnumMember(Value = "CLOSED"), XmlEnum("CLOSED"), ValvaRexValue("CLOSED")]
        CLOSED,
        [EnumMember(Value = "ABORTED"), XmlEnum("ABORTED"), ValvaRexValue("ABORTED")]
        ABORTED
    }

    /// <summary>
    /// Each constant must equal the matching enum text, such as OPEN; as const strings they can
    /// serve as switch case labels and attribute arguments, which the enum's text attributes cannot
    /// supply.
    /// </summary>
    [EnumGenerate]
    public static class RequestStatusTypesConstants
    {
        public const string OPEN = "OPEN";
        public const string CLOSED = "CLOSED";
        public const string ABORTED = "ABORTED";
    }
}
