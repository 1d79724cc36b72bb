/*
 * Declares a set of input type codes, mostly short upper-case strings, that serializers write and
 * read in place of the member names. The enum holds no logic, and its members get implicit numbers
 * from 0 to 20 in declaration order. InputTypesNames declares members of the same names with other
 * strings, so the two enums agree on member names but not on serialized text. The codes are what
 * reach stored or exchanged data, so any code that compares serialized values must use them rather
 * than the member names.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Each member carries the same code in three attributes: ValvaRexValue, XmlEnum for
    /// XmlSerializer, and EnumMember, which StringEnumConverter and DataContract read. Stored and
    /// exchanged data holds only the code, so all three must change together or a value written by
    /// one serializer will not read back through another.
    /// </summary>
    [Utils.ValvaRexEnum]
    [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
    [System.Runtime.Serialization.DataContractAttribute(Name = "InputTypes")]
    public enum InputTypes
    {

        /// <summary>
        /// Text is written as "TXT", not "Text", and DateTime, DropDownList and Check below use
        /// abbreviated codes the same way, so the member name is never the serialized form for
        /// these four.
        /// </summary>
        [Utils.ValvaRexValue("TXT")]
        [System.Xml.Serialization.XmlEnumAttribute("TXT")]
        [System.Runtime.Serialization.EnumMember(Value = "TXT")]
        Text,

        [Utils.ValvaRexValue("DTP")]
        [System.Xml.Serialization.XmlEnumAttribute("DTP")]
        [System.Runtime.Serialization.EnumMember(Value = "DTP")]
        DateTime,

        [Utils.ValvaRexValue("DDL")]
        [System.Xml.Serialization.XmlEnumAttribute("DDL")]
        [System.Runtime.Serialization.EnumMember(Value = "DDL")]
        DropDownList,

        [Utils.ValvaRexValue("CHK")]
        [System.Xml.Serialization.XmlEnumAttribute("CHK")]
        [System.Runtime.Serialization.EnumMember(Value = "CHK")]
        Check,

        [Utils.ValvaRexValue("RADIO")]
        [System.Xml.Serialization.XmlEnumAttribute("RADIO")]
        [System.Runtime.Serialization.EnumMember(Value = "RADIO")]
        Radio,

        [Utils.ValvaRexValue("LABEL")]
        [System.Xml.Serialization.XmlEnumAttribute("LABEL")]
        [System.Runtime.Serialization.EnumMember(Value = "LABEL")]
        Label,

        [Utils.ValvaRexValue("SIGN")]
        [System.Xml.Serialization.XmlEnumAttribute("SIGN")]
        [System.Runtime.Serialization.EnumMember(Value = "SIGN")]
        Sign,

        [Utils.ValvaRexValue("CUSTOMER")]
        [System.Xml.Serialization.XmlEnumAttribute("CUSTOMER")]
        [System.Runtime.Serialization.EnumMember(Value = "CUSTOMER")]
        Customer,

        [Utils.ValvaRexValue("PRODUCT")]
        [System.Xml.Serialization.XmlEnumAttribute("PRODUCT")]
        [System.Runtime.Serialization.EnumMember(Value = "PRODUCT")]
        Product,

        [Utils.ValvaRexValue("PHOTO")]
        [System.Xml.Serialization.XmlEnumAttribute("PHOTO")]
        [System.Runtime.Serialization.EnumMember(Value = "PHOTO")]
        Photo,

        [Utils.ValvaRexValue("GPS")]
        [System.Xml.Serialization.XmlEnumAttribute("GPS")]
        [System.Runtime.Serialization.EnumMember(Value = "GPS")]
        GPS,

        /// <summary>
        /// SerialNumber is written as "SN", while the member of the same name in InputTypesNames
        /// writes "Barcode", so a value cannot be matched between the two enums through its string.
        /// </summary>
        [Utils.ValvaRexValue("SN")]
        [System.Xml.Serialization.XmlEnumAttribute("SN")]
        [System.Runtime.Serialization.EnumMember(Value = "SN")]
        SerialNumber,

        [Utils.ValvaRexValue("REPEATER_FORMULA")]
        [System.Xml.Serialization.XmlEnumAttribute("REPEATER_FORMULA")]
        [System.Runtime.Serialization.EnumMember(Value = "REPEATER_FORMULA")]
        RepeaterFormula,

        /// <summary>
        /// CategoryDropDownList writes "CATEGORY_LIST", a code not built from the whole member
        /// name, unlike CategoryRadio below, whose code mirrors its name.
        /// </summary>
        [Utils.ValvaRexValue("CATEGORY_LIST")]
        [System.Xml.Serialization.XmlEnumAttribute("CATEGORY_LIST")]
        [System.Runtime.Serialization.EnumMember(Value = "CATEGORY_LIST")]
        CategoryDropDownList,

        [Utils.ValvaRexValue("CATEGORY_RADIO")]
        [System.Xml.Serialization.XmlEnumAttribute("CATEGORY_RADIO")]
        [System.Runtime.Serialization.EnumMember(Value = "CATEGORY_RADIO")]
        CategoryRadio,

        [Utils.ValvaRexValue("USER_LIST_SEARCHER")]
        [System.Xml.Serialization.XmlEnumAttribute("USER_LIST_SEARCHER")]
        [System.Runtime.Serialization.EnumMember(Value = "USER_LIST_SEARCHER")]
        UserListSearcher,

        [Utils.ValvaRexValue("PDF_PREVIEW")]
        [System.Xml.Serialization.XmlEnumAttribute("PDF_PREVIEW")]
        [System.Runtime.Serialization.EnumMember(Value = "PDF_PREVIEW")]
        PdfPreview,

        /// <summary>
        /// UserInfo writes "STEPUSERINFO". From this member on, the implicit numbers no longer line
        /// up with InputTypesNames, where 17 is List. UserInfo and the three members after it have
        /// no counterpart by name in that enum.
        /// </summary>
        [Utils.ValvaRexValue("STEPUSERINFO")]
        [System.Xml.Serialization.XmlEnumAttribute("STEPUSERINFO")]
        [System.Runtime.Serialization.EnumMember(Value = "STEPUSERINFO")]
        UserInfo,

        [Utils.ValvaRexValue("EMAIL")]
        [System.Xml.Serialization.XmlEnumAttribute("EMAIL")]
        [System.Runtime.Serialization.EnumMember(Value = "EMAIL")]
        Email,

        [Utils.ValvaRexValue("VIDEO_FILE")]
        [System.Xml.Serialization.XmlEnumAttribute("VIDEO_FILE")]
        [System.Runtime.Serialization.EnumMember(Value = "VIDEO_FILE")]
        VideoFile,

        /// <summary>
        /// MultiSelect is last with implicit value 20. Adding a new member after it keeps every
        /// earlier number, whereas inserting one higher up shifts all the members that follow.
        /// </summary>
        [Utils.ValvaRexValue("MULTISELECT")]
        [System.Xml.Serialization.XmlEnumAttribute("MULTISELECT")]
        [System.Runtime.Serialization.EnumMember(Value = "MULTISELECT")]
        MultiSelect,
    }
}
