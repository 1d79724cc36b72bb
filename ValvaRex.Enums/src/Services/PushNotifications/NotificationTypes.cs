/*
 * Defines two notification kinds, Agenda (0) and Message (1), which Newtonsoft JSON, DataContract
 * and XmlSerializer all write as their codes AGENDA and MESSAGE.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;
using System.Xml.Serialization;
namespace ValvaRex.Enums.Services.PushNotifications
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "NotificationTypes")]
    public enum NotificationTypes
    {
        [EnumMember(Value = "AGENDA")] [XmlEnum("AGENDA")] [ValvaRexValue("AGENDA")] Agenda,
        [EnumMember(Value = "MESSAGE")] [XmlEnum("MESSAGE")] [ValvaRexValue("MESSAGE")] Message
    }
}
