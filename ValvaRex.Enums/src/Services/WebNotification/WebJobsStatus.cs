/*
 * Defines four job status codes, 0 to 3 in declaration order, whose text under Newtonsoft JSON,
 * DataContract and XmlSerializer equals the member name. ENQUEUED, for example, serializes as
 * ENQUEUED. That text comes from EnumMember, so renaming a member alone would not change it.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;
using System.Xml.Serialization;
namespace ValvaRex.Enums.Services.WebNotification
{
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "WebJobsStatus")]
    public enum WebJobsStatus
    {
        [EnumMember(Value = "ENQUEUED")][XmlEnum("ENQUEUED")] [ValvaRexValue("ENQUEUED")] ENQUEUED,
        [EnumMember(Value = "PROCESS")][XmlEnum("PROCESS")] [ValvaRexValue("PROCESS")] PROCESS,
        [EnumMember(Value = "SUCCEED")][XmlEnum("SUCCEED")] [ValvaRexValue("SUCCEED")] SUCCEED,
        [EnumMember(Value = "ERROR")][XmlEnum("ERROR")] [ValvaRexValue("ERROR")] ERROR
    }
}
