/*
 * Names twelve component kinds, from Photo to GPS. Each member's ValvaRexValue, EnumMember and
 * XmlEnum strings equal its own name, so Newtonsoft JSON, DataContract and XML output all show the
 * plain member name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.PaymentProfile
{
    /// <summary>
    /// The attribute strings pin the serialized text, so renaming a member leaves its JSON and XML
    /// form unchanged, while reordering shifts the integer values, now Photo 0 through GPS 11.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "ComponentType")]
    public enum ComponentType
    {
        [ValvaRexValue("Photo")]
        [EnumMember(Value = "Photo")]
        [XmlEnum("Photo")]
        Photo,

        [ValvaRexValue("Barcode")]
        [EnumMember(Value = "Barcode")]
        [XmlEnum("Barcode")]
        Barcode,

        [ValvaRexValue("Product")]
        [EnumMember(Value = "Product")]
        [XmlEnum("Product")]
        Product,

        [ValvaRexValue("DynamicList")]
        [EnumMember(Value = "DynamicList")]
        [XmlEnum("DynamicList")]
        DynamicList,

        [ValvaRexValue("Signature")]
        [EnumMember(Value = "Signature")]
        [XmlEnum("Signature")]
        Signature,

        [ValvaRexValue("Customer")]
        [EnumMember(Value = "Customer")]
        [XmlEnum("Customer")]
        Customer,

        [ValvaRexValue("Category")]
        [EnumMember(Value = "Category")]
        [XmlEnum("Category")]
        Category,

        [ValvaRexValue("Printer")]
        [EnumMember(Value = "Printer")]
        [XmlEnum("Printer")]
        Printer,

        [ValvaRexValue("Repeater")]
        [EnumMember(Value = "Repeater")]
        [XmlEnum("Repeater")]
        Repeater,

        [ValvaRexValue("UserListSearcher")]
        [EnumMember(Value = "UserListSearcher")]
        [XmlEnum("UserListSearcher")]
        UserListSearcher,

        [ValvaRexValue("UserList")]
        [EnumMember(Value = "UserList")]
        [XmlEnum("UserList")]
        UserList,

        /// <summary>
        /// GPS, value 11, is the last member and the only one whose string is all capitals.
        /// </summary>
        [ValvaRexValue("GPS")]
        [EnumMember(Value = "GPS")]
        [XmlEnum("GPS")]
        GPS
    }
}
