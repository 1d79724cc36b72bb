/*
 * Lists the comparison conditions for variable filters. The serialized text of each is an
 * SQL-style operator fragment such as "IS NULL", ">=" or "not like", not the member name. The
 * three serializers and the custom value attribute all carry that same text.
 */
using ValvaRex.Enums.Utils;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Business.VariableFilter
{
    [DataContract(Name = "ConditionTypes")]
    [JsonConverter(typeof(StringEnumConverter))]
    [ValvaRexEnum]
    public enum ConditionTypes
    {
        [EnumMember(Value = "IS NULL")]
        [XmlEnum("IS NULL")]
        [ValvaRexValue("IS NULL")]
        IsNull,
        [EnumMember(Value = "IS NOT NULL")]
        [XmlEnum("IS NOT NULL")]
        [ValvaRexValue("IS NOT NULL")]
        IsNotNull,
        [EnumMember(Value = ">")]
        [XmlEnum(">")]
        [ValvaRexValue(">")]
        IsGreater,
        [EnumMember(Value = ">=")]
        [XmlEnum(">=")]
        [ValvaRexValue(">=")]
        IsGreaterOrEqual,
        [EnumMember(Value = "<")]
        [XmlEnum("<")]
        [ValvaRexValue("<")]
        IsLower,
        [EnumMember(Value = "<=")]
        [XmlEnum("<=")]
        [ValvaRexValue("<=")]
        IsLowerOrEqual,
        [EnumMember(Value = "=")]
        [XmlEnum("=")]
        [ValvaRexValue("=")]
        IsEqual,
        [EnumMember(Value = "<>")]
        [XmlEnum("<>")]
        [ValvaRexValue("<>")]
        IsNotEqual,
        /// <summary>
        /// IsTrue and IsFalse serialize as "= 1" and "= 0", so a boolean test is written as an
        /// equality against 1 or 0. The space after the equals sign is part of the text.
        /// </summary>
        [EnumMember(Value = "= 1")]
        [XmlEnum("= 1")]
        [ValvaRexValue("= 1")]
        IsTrue,
        [EnumMember(Value = "= 0")]
        [XmlEnum("= 0")]
        [ValvaRexValue("= 0")]
        IsFalse,
        /// <summary>
        /// Like and NotLike use lower-case text, unlike IS NULL and IS NOT NULL, and the serialized
        /// strings keep that case.
        /// </summary>
        [EnumMember(Value = "like")]
        [XmlEnum("like")]
        [ValvaRexValue("like")]
        Like,
        [EnumMember(Value = "not like")]
        [XmlEnum("not like")]
        [ValvaRexValue("not like")]
        NotLike,
    }
}
