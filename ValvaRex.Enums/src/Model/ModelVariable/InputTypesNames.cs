/*
 * Gives input type members readable strings such as "TextBox" and "Radio List", using the same
 * member names as InputTypes for all but List. The strings may contain spaces, and they, not the
 * member names, are what serializers write and read, so changing a string here changes stored and
 * exchanged values. From Text through PdfPreview the members keep InputTypes' order, so their
 * implicit numbers match. UserInfo, Email, VideoFile and MultiSelect from InputTypes have no
 * member here.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;
    using System.Runtime.Serialization;

    [Utils.ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
    [System.Runtime.Serialization.DataContractAttribute(Name = "InputTypesNames")]
    public enum InputTypesNames
    {
        [Utils.ValvaRexValue("TextBox")]
        [System.Xml.Serialization.XmlEnumAttribute("TextBox")]
        [System.Runtime.Serialization.EnumMember(Value = "TextBox")]
        Text,

        [Utils.ValvaRexValue("DateTime Picker")]
        [System.Xml.Serialization.XmlEnumAttribute("DateTime Picker")]
        [System.Runtime.Serialization.EnumMember(Value = "DateTime Picker")]
        DateTime,

        [Utils.ValvaRexValue("List")]
        [System.Xml.Serialization.XmlEnumAttribute("List")]
        [System.Runtime.Serialization.EnumMember(Value = "List")]
        DropDownList,

        [Utils.ValvaRexValue("CheckBox")]
        [System.Xml.Serialization.XmlEnumAttribute("CheckBox")]
        [System.Runtime.Serialization.EnumMember(Value = "CheckBox")]
        Check,

        [Utils.ValvaRexValue("Radio List")]
        [System.Xml.Serialization.XmlEnumAttribute("Radio List")]
        [System.Runtime.Serialization.EnumMember(Value = "Radio List")]
        Radio,

        [Utils.ValvaRexValue("Label")]
        [System.Xml.Serialization.XmlEnumAttribute("Label")]
        [System.Runtime.Serialization.EnumMember(Value = "Label")]
        Label,

        [Utils.ValvaRexValue("Signature")]
        [System.Xml.Serialization.XmlEnumAttribute("Signature")]
        [System.Runtime.Serialization.EnumMember(Value = "Signature")]
        Sign,

        [Utils.ValvaRexValue("Customer")]
        [System.Xml.Serialization.XmlEnumAttribute("Customer")]
        [System.Runtime.Serialization.EnumMember(Value = "Customer")]
        Customer,

        [Utils.ValvaRexValue("Product")]
        [System.Xml.Serialization.XmlEnumAttribute("Product")]
        [System.Runtime.Serialization.EnumMember(Value = "Product")]
        Product,

        [Utils.ValvaRexValue("Photo Picker")]
        [System.Xml.Serialization.XmlEnumAttribute("Photo Picker")]
        [System.Runtime.Serialization.EnumMember(Value = "Photo Picker")]
        Photo,

        [Utils.ValvaRexValue("GPS Position")]
        [System.Xml.Serialization.XmlEnumAttribute("GPS Position")]
        [System.Runtime.Serialization.EnumMember(Value = "GPS Position")]
        GPS,

        /// <summary>
        /// SerialNumber writes "Barcode" here but "SN" in InputTypes, so equal member names across
        /// the two enums do not imply related strings.
        /// </summary>
        [Utils.ValvaRexValue("Barcode")]
        [System.Xml.Serialization.XmlEnumAttribute("Barcode")]
        [System.Runtime.Serialization.EnumMember(Value = "Barcode")]
        SerialNumber,

        [Utils.ValvaRexValue("RepeaterFormula")]
        [System.Xml.Serialization.XmlEnumAttribute("RepeaterFormula")]
        [System.Runtime.Serialization.EnumMember(Value = "RepeaterFormula")]
        RepeaterFormula,

        [Utils.ValvaRexValue("Categories List")]
        [System.Xml.Serialization.XmlEnumAttribute("Categories List")]
        [System.Runtime.Serialization.EnumMember(Value = "Categories List")]
        CategoryDropDownList,

        [Utils.ValvaRexValue("Categories Radio List")]
        [System.Xml.Serialization.XmlEnumAttribute("Categories Radio List")]
        [System.Runtime.Serialization.EnumMember(Value = "Categories Radio List")]
        CategoryRadio,

        [Utils.ValvaRexValue("User List Searcher")]
        [System.Xml.Serialization.XmlEnumAttribute("User List Searcher")]
        [System.Runtime.Serialization.EnumMember(Value = "User List Searcher")]
        UserListSearcher,

        /// <summary>
        /// PdfPreview is 16 in both enums and is the last member whose number agrees with
        /// InputTypes.
        /// </summary>
        [Utils.ValvaRexValue("Pdf Preview")]
        [System.Xml.Serialization.XmlEnumAttribute("Pdf Preview")]
        [System.Runtime.Serialization.EnumMember(Value = "Pdf Preview")]
        PdfPreview,

        /// <summary>
        /// List takes 17, the number InputTypes gives UserInfo, so casting a number from one enum
        /// to the other at this point yields a different member. Its string is the same "List" that
        /// DropDownList writes.
        /// </summary>
        [Utils.ValvaRexValue("List")]
        [System.Xml.Serialization.XmlEnumAttribute("List")]
        [System.Runtime.Serialization.EnumMember(Value = "List")]
        List,
    }
}
