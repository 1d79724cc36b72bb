using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues
{
    /// <summary>
    /// Enumerazione relativa ai menu di default per la schermata di agenda.
    /// </summary>
    [ValvaRexEnum]
    [DataContract(Name = "DefaultMenu")]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DefaultMenu
    {
        #region Enum Values
        /// <summary>
        /// Zero makes the agenda the default menu when the setting is absent.
        /// </summary>
        [EnumMember(Value = "AGENDA_DEFAULT")]
        [XmlEnum("AGENDA_DEFAULT")]
        [ValvaRexValue("AGENDA_DEFAULT")]
        AgendaDefault = 0,
        /// <summary>
        /// Wire text "MODELS_DEFAULT" must stay equal across EnumMember, XmlEnum and ValvaRexValue.
        /// </summary>
        [EnumMember(Value = "MODELS_DEFAULT")]
        [XmlEnum("MODELS_DEFAULT")]
        [ValvaRexValue("MODELS_DEFAULT")]
        ModelsDefault = 1,
        #endregion Enum Values
    }
}
