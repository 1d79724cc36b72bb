using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.UsersLists
{
    /// <summary>
    /// The stored texts are the digits "0" to "6" as strings, not the enum's integer values. They
    /// only happen to match the default ordinals because the members are declared in this order.
    /// </summary>
    [DataContract(Name = "UsersListsFieldsTypes")]
    [JsonConverter(typeof(StringEnumConverter))]
    [ValvaRexEnum]
    public enum UsersListsFieldsTypes
    {
        /// <summary>
        /// Reordering members or inserting one in the middle changes the ordinals, which then stop
        /// matching the stored digit. Any code that casts the int to the enum would break.
        /// </summary>
        [EnumMember(Value = "0")]
        [XmlEnum("0")]
        [ValvaRexValue("0" /*Tr:Deve essere uno tra: Valori accettabili sono: 0 (stringa), 1 (numerico), 2 (intero), 3 (data non ore), 4 (ora non data), 5 (data completa), 6 (bit) */)]
        String,
        [EnumMember(Value = "1")]
        [XmlEnum("1")]
        [ValvaRexValue("1" /*Tr:Deve essere uno tra: Valori accettabili sono: 0 (stringa), 1 (numerico), 2 (intero), 3 (data non ore), 4 (ora non data), 5 (data completa), 6 (bit) */)]
        Numeric,
        [EnumMember(Value = "2")]
        [XmlEnum("2")]
        [ValvaRexValue("2" /*Tr:Deve essere uno tra: Valori accettabili sono: 0 (stringa), 1 (numerico), 2 (intero), 3 (data non ore), 4 (ora non data), 5 (data completa), 6 (bit) */)]
        Integer,
        /// <summary>
        /// Date keeps the day with no time, Time keeps the time with no day, and DateTime keeps
        /// both, as the attribute comments list.
        /// </summary>
        [EnumMember(Value = "3")]
        [XmlEnum("3")]
        [ValvaRexValue("3" /*Tr:Deve essere uno tra: Valori accettabili sono: 0 (stringa), 1 (numerico), 2 (intero), 3 (data non ore), 4 (ora non data), 5 (data completa), 6 (bit) */)]
        Date,
        [EnumMember(Value = "4")]
        [XmlEnum("4")]
        [ValvaRexValue("4" /*Tr:Deve essere uno tra: Valori accettabili sono: 0 (stringa), 1 (numerico), 2 (intero), 3 (data non ore), 4 (ora non data), 5 (data completa), 6 (bit) */)]
        Time,
        [EnumMember(Value = "5")]
        [XmlEnum("5")]
        [ValvaRexValue("5" /*Tr:Deve essere uno tra: Valori accettabili sono: 0 (stringa), 1 (numerico), 2 (intero), 3 (data non ore), 4 (ora non data), 5 (data completa), 6 (bit) */)]
        DateTime,
        [EnumMember(Value = "6")]
        [XmlEnum("6")]
        [ValvaRexValue("6" /*Tr:Deve essere uno tra: Valori accettabili sono: 0 (stringa), 1 (numerico), 2 (intero), 3 (data non ore), 4 (ora non data), 5 (data completa), 6 (bit) */)]
        Bit,
    }
}
