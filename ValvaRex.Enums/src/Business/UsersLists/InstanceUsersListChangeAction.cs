using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Business.UsersLists
{
    /// <summary>
    /// The three wire values are uppercase and run together, so "INSERTORUPDATE" has no separator,
    /// and the C# names differ from them in case.
    /// </summary>
    [DataContract(Name = "InstanceUsersListChangeAction")]
    [JsonConverter(typeof(StringEnumConverter))]
    [ValvaRexEnum]
    public enum InstanceUsersListChangeAction
    {
        [EnumMember(Value = "INSERTORUPDATE")]
        [XmlEnum("INSERTORUPDATE")]
        [ValvaRexValue("INSERTORUPDATE" /*Tr:Deve essere uno tra: INSERTORUPDATE | DELETE | DISABLE*/)]
        InsertOrUpdate,
        /// <summary>
        /// Deserializing text outside the three listed values fails in each serializer, since none
        /// of them maps unknown strings.
        /// </summary>
        [EnumMember(Value = "DELETE")]
        [XmlEnum("DELETE")]
        [ValvaRexValue("DELETE" /*Tr:Deve essere uno tra: INSERTORUPDATE | DELETE | DISABLE*/)]
        Delete,
        [EnumMember(Value = "DISABLE")]
        [XmlEnum("DISABLE")]
        [ValvaRexValue("DISABLE" /*Tr:Deve essere uno tra: INSERTORUPDATE | DELETE | DISABLE*/)]
        Disable,
        /// <summary>
        /// Write settings of a step: keep the row, clearing every column value.
        /// </summary>
        [EnumMember(Value = "IGNORE")]
        [XmlEnum("IGNORE")]
        [ValvaRexValue("IGNORE")]
        Ignore,
        /// <summary>
        /// Write settings of a step: keep the row values as they are, with no mandatory check.
        /// </summary>
        [EnumMember(Value = "OVERWRITE")]
        [XmlEnum("OVERWRITE")]
        [ValvaRexValue("OVERWRITE")]
        Overwrite,
        /// <summary>
        /// A row inserted and deleted within the same run.
        /// </summary>
        [EnumMember(Value = "ADDANDDELETE")]
        [XmlEnum("ADDANDDELETE")]
        [ValvaRexValue("ADDANDDELETE")]
        AddAndDelete
    }
}
