/*
 * Names the kinds of user preference. DataContract, XmlSerializer and Json.NET each write a member
 * as the same upper-case string, which also equals the member name, so a value written by one
 * serializer reads back through the others.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.UserPreferences
{
    /// <summary>
    /// StringEnumConverter makes Json.NET write the EnumMember text instead of the integer. Members
    /// have no explicit numbers, so WIDGET is 0 and FIRST_INSTANCE_CREATION_ADVISE is 8, and
    /// inserting a member shifts every later integer.
    /// </summary>
    [DataContract(Name = "PreferencesType")]
    [JsonConverter(typeof(StringEnumConverter))]
    [ValvaRexEnum]
    public enum PreferencesType
    {
        [EnumMember(Value = "WIDGET")]
        [XmlEnum("WIDGET")]
        [ValvaRexValue("WIDGET")]
        WIDGET,

        [EnumMember(Value = "TOUR")]
        [XmlEnum("TOUR")]
        [ValvaRexValue("TOUR")]
        TOUR,

        [EnumMember(Value = "WEB_APP_MOBILE_INFO_LESS_FUNCS")]
        [XmlEnum("WEB_APP_MOBILE_INFO_LESS_FUNCS")]
        [ValvaRexValue("WEB_APP_MOBILE_INFO_LESS_FUNCS")]
        WEB_APP_MOBILE_INFO_LESS_FUNCS,

        [EnumMember(Value = "AGENDA_VIEW_TYPE")]
        [XmlEnum("AGENDA_VIEW_TYPE")]
        [ValvaRexValue("AGENDA_VIEW_TYPE")]
        AGENDA_VIEW_TYPE,

        [EnumMember(Value = "ASK_FOR_HELP")]
        [XmlEnum("ASK_FOR_HELP")]
        [ValvaRexValue("ASK_FOR_HELP")]
        ASK_FOR_HELP,

        [EnumMember(Value = "INTRODUCTION_VIDEO")]
        [XmlEnum("INTRODUCTION_VIDEO")]
        [ValvaRexValue("INTRODUCTION_VIDEO")]
        INTRODUCTION_VIDEO,

        [EnumMember(Value = "FIRST_LOGIN_DONE")]
        [XmlEnum("FIRST_LOGIN_DONE")]
        [ValvaRexValue("FIRST_LOGIN_DONE")]
        FIRST_LOGIN_DONE,

        [EnumMember(Value = "DASHBOARD")]
        [XmlEnum("DASHBOARD")]
        [ValvaRexValue("DASHBOARD")]
        DASHBOARD,

        /// <summary>
        /// A new member needs its string repeated in all three attributes, or the serializers will
        /// disagree on its text.
        /// </summary>
        [EnumMember(Value = "FIRST_INSTANCE_CREATION_ADVISE")]
        [XmlEnum("FIRST_INSTANCE_CREATION_ADVISE")]
        [ValvaRexValue("FIRST_INSTANCE_CREATION_ADVISE")]
        FIRST_INSTANCE_CREATION_ADVISE,


    }
}
