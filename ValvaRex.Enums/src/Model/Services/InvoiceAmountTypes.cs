using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Services
{
    /// <summary>
    /// Types of amounts that could be added as a line item in an invoice for the customer
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "InvoiceAmountTypes")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum InvoiceAmountTypes
    {
        /// <see cref="InvoiceAmountTypesConstants.Activation"/>
        [EnumMember(Value = "ACTIVATION")]
        [XmlEnum(InvoiceAmountTypesConstants.Activation)]
        [ValvaRexValue(InvoiceAmountTypesConstants.Activation)]
        Activation,

        /// <see cref="InvoiceAmountTypesConstants.Fixed"/>
        [EnumMember(Value = "FIXED")]
        [XmlEnum(InvoiceAmountTypesConstants.Fixed)]
        [ValvaRexValue(InvoiceAmountTypesConstants.Fixed)]
        Fixed,

        /// <see cref="InvoiceAmountTypesConstants.Excess"/>
        [EnumMember(Value = "EXCESS")]
        [XmlEnum(InvoiceAmountTypesConstants.Excess)]
        [ValvaRexValue(InvoiceAmountTypesConstants.Excess)]
        Excess,

        /// <see cref="InvoiceAmountTypesConstants.Threshold"/>
        [EnumMember(Value = "THRESHOLD")]
        [XmlEnum(InvoiceAmountTypesConstants.Threshold)]
        [ValvaRexValue(InvoiceAmountTypesConstants.Threshold)]
        Threshold,
    }

    /// <summary>
    /// Text codes for InvoiceAmountTypes, used by the XmlEnum and ValvaRexValue attributes and
    /// exported to script. The EnumMember literals on the enum duplicate these strings, so both
    /// places must change together. Because the enum has no explicit numbers, inserting a member
    /// before Threshold shifts the integer of every later member; anything storing the integer
    /// instead of the code would then read a different line kind.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public static class InvoiceAmountTypesConstants
    {
        /// <see cref="InvoiceAmountTypes.Activation"/>
        public const string Activation = "ACTIVATION";

        /// <see cref="InvoiceAmountTypes.Fixed"/>
        public const string Fixed = "FIXED";

        /// <see cref="InvoiceAmountTypes.Excess"/>
        public const string Excess = "EXCESS";

        /// <see cref="InvoiceAmountTypes.Threshold"/>
        public const string Threshold = "THRESHOLD";
    }
}
