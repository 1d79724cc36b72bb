using System.Xml.Serialization;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;
using ValvaRex.Enums.Business.ModelConverter;

namespace ValvaRex.Enums.Business.ModelConverter
{
    /// <summary>
    /// Web item type
    /// </summary>
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "IWebItemType")]
    public enum IWebItemType
    {
        /// <summary>
        /// Web item type => Instance
        /// </summary>
        [EnumMember(Value = "Instance"), XmlEnum("Instance"), ValvaRexValue("Instance")]
        Instance,
        /// <summary>
        /// Web item type => Event
        /// </summary>
        [EnumMember(Value = "Event"), XmlEnum("Event"), ValvaRexValue("Event")]
        Event
    }
}
