/*
 * Lists the data kinds a reference column can hold and gives each one a text code. Newtonsoft's
 * StringEnumConverter and the data-contract serializer both write the EnumMember value, and
 * XmlSerializer writes the XmlEnum value, so all three emit the same code. Some codes are
 * shortened from the member name, so Integer is written as "INT". Stored data must therefore be
 * matched by code, not by member name.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Types
{
    /// <summary>
    /// Types of columns that could be used as reference fields
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "FieldsUsersLists")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum FieldsUsersLists
    {
        /// <see cref="FieldsUsersListsConstants.String"/>
        [EnumMember(Value = "STRING")]
        [XmlEnum(FieldsUsersListsConstants.String)]
        [ValvaRexValue(FieldsUsersListsConstants.String)]
        String,

        /// <see cref="FieldsUsersListsConstants.Float"/>
        [EnumMember(Value = "FLOAT")]
        [XmlEnum(FieldsUsersListsConstants.Float)]
        [ValvaRexValue(FieldsUsersListsConstants.Float)]
        Float,

        /// <see cref="FieldsUsersListsConstants.Integer"/>
        [EnumMember(Value = "INT")]
        [XmlEnum(FieldsUsersListsConstants.Integer)]
        [ValvaRexValue(FieldsUsersListsConstants.Integer)]
        Integer,

        /// <see cref="FieldsUsersListsConstants.Date"/>
        [EnumMember(Value = "DATE")]
        [XmlEnum(FieldsUsersListsConstants.Date)]
        [ValvaRexValue(FieldsUsersListsConstants.Date)]
        Date,

        /// <see cref="FieldsUsersListsConstants.Time"/>
        [EnumMember(Value = "TIME")]
        [XmlEnum(FieldsUsersListsConstants.Time)]
        [ValvaRexValue(FieldsUsersListsConstants.Time)]
        Time,

        /// <see cref="FieldsUsersListsConstants.Datetime"/>
        [EnumMember(Value = "DATETIME")]
        [XmlEnum(FieldsUsersListsConstants.Datetime)]
        [ValvaRexValue(FieldsUsersListsConstants.Datetime)]
        Datetime,

        /// <see cref="FieldsUsersListsConstants.Bit"/>
        [EnumMember(Value = "BIT")]
        [XmlEnum(FieldsUsersListsConstants.Bit)]
        [ValvaRexValue(FieldsUsersListsConstants.Bit)]
        Bit,
    }
    
    /// <summary>
    /// Holds the codes that the XmlEnum and ValvaRexValue attributes reference. The EnumMember
    /// literals repeat these codes by hand, so any change here must be copied there. Unlike the
    /// service constants classes, this class carries only EnumGenerate and not JavascriptExport.
    /// </summary>
    [EnumGenerate]
    public static class FieldsUsersListsConstants
    {
        /// <see cref="FieldsUsersLists.String"/>
        public const string String = "STRING";

        /// <see cref="FieldsUsersLists.Float"/>
        public const string Float = "FLOAT";

        /// <see cref="FieldsUsersLists.Integer"/>
        public const string Integer = "INT";

        /// <see cref="FieldsUsersLists.Date"/>
        public const string Date = "DATE";

        /// <see cref="FieldsUsersLists.Time"/>
        public const string Time = "TIME";

        /// <see cref="FieldsUsersLists.Datetime"/>
        public const string Datetime = "DATETIME";

        /// <see cref="FieldsUsersLists.Bit"/>
        public const string Bit = "BIT";
    }
}
