using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Services
{
    /// <summary>
    /// Units of measure of a limit, single action or compounded by action and counter (ex 100 mb in a year)
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "LimitsUnitsOfMeasure")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum LimitsUnitsOfMeasure
    {
        /// <see cref="LimitsUnitsOfMeasureConstants.Executions"/>
        [EnumMember(Value = "EXEC")]
        [XmlEnum(LimitsUnitsOfMeasureConstants.Executions)]
        [ValvaRexValue(LimitsUnitsOfMeasureConstants.Executions)]
        Executions,

        /// <see cref="LimitsUnitsOfMeasureConstants.Instances"/>
        [EnumMember(Value = "INST")]
        [XmlEnum(LimitsUnitsOfMeasureConstants.Instances)]
        [ValvaRexValue(LimitsUnitsOfMeasureConstants.Instances)]
        Instances,

        /// <see cref="LimitsUnitsOfMeasureConstants.Megabytes"/>
        [EnumMember(Value = "MB")]
        [XmlEnum(LimitsUnitsOfMeasureConstants.Megabytes)]
        [ValvaRexValue(LimitsUnitsOfMeasureConstants.Megabytes)]
        Megabytes,

        /// <see cref="LimitsUnitsOfMeasureConstants.Mail"/>
        [EnumMember(Value = "MAIL")]
        [XmlEnum(LimitsUnitsOfMeasureConstants.Mail)]
        [ValvaRexValue(LimitsUnitsOfMeasureConstants.Mail)]
        Mail,
    }

    /// <summary>
    /// Text codes for LimitsUnitsOfMeasure. Codes are short forms of the member names, such as
    /// "EXEC" for Executions and "INST" for Instances, so a parser must match these exact strings,
    /// not the names. The EnumMember literals repeat each code and must be edited together with
    /// this class, or data-contract output will differ from XML, JSON and script values.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public static class LimitsUnitsOfMeasureConstants
    {
        /// <see cref="LimitsUnitsOfMeasure.Executions"/>
        public const string Executions = "EXEC";

        /// <see cref="LimitsUnitsOfMeasure.Instances"/>
        public const string Instances = "INST";

        /// <see cref="LimitsUnitsOfMeasure.Megabytes"/>
        public const string Megabytes = "MB";

        /// <see cref="LimitsUnitsOfMeasure.Mail"/>
        public const string Mail = "MAIL";
    }
}
