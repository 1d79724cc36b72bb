/*
 * Declares two enums for a date-time picker: the mode values DATE, DATE_TIME and TIME, and a
 * parameter-key enum whose only member is DateTimeMode.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{

    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "DateTimePickerModeValues")]
    [ValvaRexEnum]
    public enum DateTimePickerModeValues
    {
        /// <summary>
        /// Date is 0 and so is the default mode.
        /// </summary>
        [XmlEnum(Name = "DATE")]
        [EnumMember(Value = "DATE")]
        [ValvaRexValue("DATE")]
        Date,
        [XmlEnum(Name = "DATE_TIME")]
        [EnumMember(Value = "DATE_TIME")]
        [ValvaRexValue("DATE_TIME")]
        DateTime,
        [XmlEnum(Name = "TIME")]
        [EnumMember(Value = "TIME")]
        [ValvaRexValue("TIME")]
        Time
    }

    /// <summary>
    /// DateTimePickerParamTypes has one member, DateTimeMode, written as DATETIME_PICKER_MODE. That
    /// text has no underscore between DATE and TIME, unlike the DATE_TIME mode value above.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "DateTimePickerParamTypes")]
    [ValvaRexEnum]
    public enum DateTimePickerParamTypes
    {
        [XmlEnum(Name = "DATETIME_PICKER_MODE")]
        [EnumMember(Value = "DATETIME_PICKER_MODE")]
        [ValvaRexValue("DATETIME_PICKER_MODE")]
        DateTimeMode
    }
}
