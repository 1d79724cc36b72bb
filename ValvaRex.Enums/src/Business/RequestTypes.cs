/*
 * Defines two request types whose texts, FIRST_MODEL and FIRST_PAYMENT, differ from the
 * Pascal-case member names, plus a constants class holding those texts.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Business;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business
{
    /// <summary>
    /// Request type enumerator
    /// </summary>
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "RequestTypes")]
    public enum RequestTypes
    {
        [EnumMember(Value = "FIRST_MODEL"), XmlEnum("FIRST_MODEL"), ValvaRexValue("FIRST_MODEL")]
        FirstModel,
        [EnumMember(Value = "FIRST_PAYMENT"), XmlEnum("FIRST_PAYMENT"), ValvaRexValue("FIRST_PAYMENT")]
        FirstPayment
    }

    /// <summary>
    /// Constant names follow the enum members while the values follow the text, so
    /// RequestTypesConstants.FirstModel is FIRST_MODEL; keep both in step when editing.
    /// </summary>
    [EnumGenerate]
    public static class RequestTypesConstants
    {
        public const string FirstModel = "FIRST_MODEL";
        public const string FirstPayment = "FIRST_PAYMENT";
    }
}
