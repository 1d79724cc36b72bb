using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.WebTours
{
    /// <summary>
    /// The attribute comments list every accepted tour text, in the order the members are declared.
    /// A new tour needs its text added to the list on every member.
    /// </summary>
    [DataContract(Name = "TourType")]
    [JsonConverter(typeof(StringEnumConverter))]
    [ValvaRexEnum]
    public enum TourType
    {
        /// <summary>
        /// This is the only member whose text lacks the MODEL_FIRST_ prefix. The seven that follow
        /// form the first-model steps, from creation through to the end step.
        /// </summary>
        [EnumMember(Value = "INFORM_USER_OF_MODEL_CREATION_TOUR")]
        [XmlEnum("INFORM_USER_OF_MODEL_CREATION_TOUR")]
        [ValvaRexValue("INFORM_USER_OF_MODEL_CREATION_TOUR" /*Tr:Deve essere uno tra: INFORM_USER_OF_MODEL_CREATION_TOUR | MODEL_FIRST_CREATION | MODEL_FIRST_EDIT | MODEL_FIRST_VISIBILITY | MODEL_FIRST_PUBLISH | MODEL_FIRST_WAIT_FOR_INSTANCE | MODEL_FIRST_REPORT | MODEL_FIRST_END */)]
        INFORM_USER_OF_MODEL_CREATION_TOUR,
        [EnumMember(Value = "MODEL_FIRST_CREATION")]
        [XmlEnum("MODEL_FIRST_CREATION")]
        [ValvaRexValue("MODEL_FIRST_CREATION" /*Tr:Deve essere uno tra: INFORM_USER_OF_MODEL_CREATION_TOUR | MODEL_FIRST_CREATION | MODEL_FIRST_EDIT | MODEL_FIRST_VISIBILITY | MODEL_FIRST_PUBLISH | MODEL_FIRST_WAIT_FOR_INSTANCE | MODEL_FIRST_REPORT | MODEL_FIRST_END */)]
        MODEL_FIRST_CREATION,
        [EnumMember(Value = "MODEL_FIRST_EDIT")]
        [XmlEnum("MODEL_FIRST_EDIT")]
        [ValvaRexValue("MODEL_FIRST_EDIT" /*Tr:Deve essere uno tra: INFORM_USER_OF_MODEL_CREATION_TOUR | MODEL_FIRST_CREATION | MODEL_FIRST_EDIT | MODEL_FIRST_VISIBILITY | MODEL_FIRST_PUBLISH | MODEL_FIRST_WAIT_FOR_INSTANCE | MODEL_FIRST_REPORT | MODEL_FIRST_END */)]
        MODEL_FIRST_EDIT,
        [EnumMember(Value = "MODEL_FIRST_VISIBILITY")]
        [XmlEnum("MODEL_FIRST_VISIBILITY")]
        [ValvaRexValue("MODEL_FIRST_VISIBILITY" /*Tr:Deve essere uno tra: INFORM_USER_OF_MODEL_CREATION_TOUR | MODEL_FIRST_CREATION | MODEL_FIRST_EDIT | MODEL_FIRST_VISIBILITY | MODEL_FIRST_PUBLISH | MODEL_FIRST_WAIT_FOR_INSTANCE | MODEL_FIRST_REPORT | MODEL_FIRST_END */)]
        MODEL_FIRST_VISIBILITY,
        [EnumMember(Value = "MODEL_FIRST_PUBLISH")]
        [XmlEnum("MODEL_FIRST_PUBLISH")]
        [ValvaRexValue("MODEL_FIRST_PUBLISH" /*Tr:Deve essere uno tra: INFORM_USER_OF_MODEL_CREATION_TOUR | MODEL_FIRST_CREATION | MODEL_FIRST_EDIT | MODEL_FIRST_VISIBILITY | MODEL_FIRST_PUBLISH | MODEL_FIRST_WAIT_FOR_INSTANCE | MODEL_FIRST_REPORT | MODEL_FIRST_END */)]
        MODEL_FIRST_PUBLISH,
        [EnumMember(Value = "MODEL_FIRST_WAIT_FOR_INSTANCE")]
        [XmlEnum("MODEL_FIRST_WAIT_FOR_INSTANCE")]
        [ValvaRexValue("MODEL_FIRST_WAIT_FOR_INSTANCE" /*Tr:Deve essere uno tra: INFORM_USER_OF_MODEL_CREATION_TOUR | MODEL_FIRST_CREATION | MODEL_FIRST_EDIT | MODEL_FIRST_VISIBILITY | MODEL_FIRST_PUBLISH | MODEL_FIRST_WAIT_FOR_INSTANCE | MODEL_FIRST_REPORT | MODEL_FIRST_END */)]
        MODEL_FIRST_WAIT_FOR_INSTANCE,
        [EnumMember(Value = "MODEL_FIRST_REPORT")]
        [XmlEnum("MODEL_FIRST_REPORT")]
        [ValvaRexValue("MODEL_FIRST_REPORT" /*Tr:Deve essere uno tra: INFORM_USER_OF_MODEL_CREATION_TOUR | MODEL_FIRST_CREATION | MODEL_FIRST_EDIT | MODEL_FIRST_VISIBILITY | MODEL_FIRST_PUBLISH | MODEL_FIRST_WAIT_FOR_INSTANCE | MODEL_FIRST_REPORT | MODEL_FIRST_END */)]
        MODEL_FIRST_REPORT,
        /// <summary>
        /// The last value in the declared order; a step added after it has to go into the attribute
        /// lists as well.
        /// </summary>
        [EnumMember(Value = "MODEL_FIRST_END")]
        [XmlEnum("MODEL_FIRST_END")]
        [ValvaRexValue("MODEL_FIRST_END" /*Tr:Deve essere uno tra: INFORM_USER_OF_MODEL_CREATION_TOUR | MODEL_FIRST_CREATION | MODEL_FIRST_EDIT | MODEL_FIRST_VISIBILITY | MODEL_FIRST_PUBLISH | MODEL_FIRST_WAIT_FOR_INSTANCE | MODEL_FIRST_REPORT | MODEL_FIRST_END */)]
        MODEL_FIRST_END,
    }
}
