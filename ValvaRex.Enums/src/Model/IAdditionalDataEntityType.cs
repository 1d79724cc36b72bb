/*
 * Declares ten entity-type names as an enum and a matching constants class. Each member's
 * EnumMember, XmlEnum and ValvaRexValue text equals its own name, so JSON, DataContract and XML
 * all carry the plain member name.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    /// <summary>
    /// The integers are implicit, from Customer at 0 through IAVideo at 9. The serialized text
    /// carries the name, so only stored integers depend on member order.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "IAdditionalDataEntityType")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum IAdditionalDataEntityType
    {
        [EnumMember(Value = "Customer")]
        [XmlEnum("Customer")]
        [ValvaRexValue(IAdditionalDataEntityTypeConstants.Customer)]
        Customer,

        [EnumMember(Value = "User")]
        [XmlEnum("User")]
        [ValvaRexValue(IAdditionalDataEntityTypeConstants.User)]
        User,

        [EnumMember(Value = "Center")]
        [XmlEnum("Center")]
        [ValvaRexValue(IAdditionalDataEntityTypeConstants.Center)]
        Center,

        [EnumMember(Value = "Category")]
        [XmlEnum("Category")]
        [ValvaRexValue(IAdditionalDataEntityTypeConstants.Category)]
        Category,

        [EnumMember(Value = "Product")]
        [XmlEnum("Product")]
        [ValvaRexValue(IAdditionalDataEntityTypeConstants.Product)]
        Product,

        [EnumMember(Value = "ListItem")]
        [XmlEnum("ListItem")]
        [ValvaRexValue(IAdditionalDataEntityTypeConstants.ListItem)]
        ListItem,

        [EnumMember(Value = "IAText")]
        [XmlEnum("IAText")]
        [ValvaRexValue(IAdditionalDataEntityTypeConstants.IAText)]
        IAText,

        [EnumMember(Value = "IATinyText")]
        [XmlEnum("IATinyText")]
        [ValvaRexValue(IAdditionalDataEntityTypeConstants.IATinyText)]
        IATinyText,

        [EnumMember(Value = "IAVeryTinyText")]
        [XmlEnum("IAVeryTinyText")]
        [ValvaRexValue(IAdditionalDataEntityTypeConstants.IAVeryTinyText)]
        IAVeryTinyText,

        [EnumMember(Value = "IAVideo")]
        [XmlEnum("IAVideo")]
        [ValvaRexValue(IAdditionalDataEntityTypeConstants.IAVideo)]
        IAVideo,
    }

    /// <summary>
    /// There are ten constants, one per enum member and in the same order. Being const lets the
    /// enum's ValvaRexValue attributes use them. The EnumMember and XmlEnum literals repeat these
    /// strings instead of referring to them, so a rename has to touch both places.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public static class IAdditionalDataEntityTypeConstants
    {
        public const string Customer = "Customer";

        public const string User = "User";

        public const string Center = "Center";

        public const string Category = "Category";

        public const string Product = "Product";

        public const string ListItem = "ListItem";

        public const string IAText = "IAText";

        public const string IATinyText = "IATinyText";

        public const string IAVeryTinyText = "IAVeryTinyText";

        public const string IAVideo = "IAVideo";
    }
}
