using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business
{
    /// <summary>
    /// StringEnumConverter writes the member name, here Small or Large, while the DataContract, XML
    /// and ValvaRexValue forms use SMALL and LARGE.
    /// </summary>
    [ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [DataContract(Name = "BusinessSizes")]
    public enum BusinessSizes
    {
        /// <summary>
        /// The three text attributes must stay equal so JSON, XML and ValvaRexValue exchange all
        /// use one string.
        /// </summary>
        [EnumMember(Value = "SMALL"), XmlEnum("SMALL"), ValvaRexValue("SMALL")]
        Small,
        [EnumMember(Value = "LARGE"), XmlEnum("LARGE"), ValvaRexValue("LARGE")]
        Large
    }
}
