/*
 * Defines fifteen role codes, numbered 0 to 14 in declaration order. Each member has a short
 * stored code and, for most, a Display description wrapped in [lang] and [/lang] markers. The
 * serializers write the code, not the member name, so a member can be renamed without changing its
 * text. Changing a code means text written with the old code no longer reads back.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using ValvaRex.Enums.Utils;
using System.Xml.Serialization;

namespace ValvaRex.Enums.Services.Authentication
{
    /// <summary>
    /// Each role has the same short code in EnumMember for DataContract and Newtonsoft JSON, in
    /// XmlEnum for XML and in ValvaRexValue. The three must stay identical, or a role written by
    /// one serializer will not read back through another.
    /// </summary>
    [ValvaRexEnum]
    [JsonConverter(typeof(StringEnumConverter))]
    [DataContract(Name = "TRoles")]
    public enum TRoles
    {
        /// <summary>
        /// The code ADMIN belongs to Supervisor, not Administrator, whose code is WEBAD. Match
        /// roles on the code, not on the member name.
        /// </summary>
        [EnumMember(Value = "WEBAD")] [XmlEnum("WEBAD")] [ValvaRexValue("WEBAD")] [Display(Description = "[lang]Administrator[/lang]")] Administrator,
        [EnumMember(Value = "ADMIN")][XmlEnum("ADMIN")][ValvaRexValue("ADMIN")][Display(Description = "[lang]Supervisor[/lang]")]Supervisor,
        [EnumMember(Value = "DESIG")][XmlEnum("DESIG")][ValvaRexValue("DESIG")][Display(Description = "[lang]Designer[/lang]")]Designer,
        [EnumMember(Value = "INT")][XmlEnum("INT")][ValvaRexValue("INT")] [Display(Description = "[lang]Internal Standard User[/lang]")]Internal_Standard_User,
        [EnumMember(Value = "EXT")][XmlEnum("EXT")][ValvaRexValue("EXT")] [Display(Description = "[lang]External Standard User[/lang]")]External_Standard_User,
        /// <summary>
        /// SYSAD here and WPAY below are the only roles with no Display attribute, so they have no
        /// description text.
        /// </summary>
        [EnumMember(Value = "SYSAD")][XmlEnum("SYSAD")][ValvaRexValue("SYSAD")]SYSAD,
        [EnumMember(Value = "WPAY")][XmlEnum("WPAY")][ValvaRexValue("WPAY")]WPAY,
        [EnumMember(Value = "SYSIN")][XmlEnum("SYSIN")][ValvaRexValue("SYSIN")] [Display(Description = "[lang]System Integrator[/lang]")]System_Integrator,
        [EnumMember(Value = "MNGR")][XmlEnum("MNGR")][ValvaRexValue("MNGR")][Display(Description = "[lang]Manager[/lang]")]Manager,
        [EnumMember(Value = "BCKOF")][XmlEnum("BCKOF")][ValvaRexValue("BCKOF")] [Display(Description = "[lang]Back Office User[/lang]")]Back_Office_User,
        [EnumMember(Value = "REPRT")][XmlEnum("REPRT")][ValvaRexValue("REPRT")] [Display(Description = "[lang]Report Role[/lang]")]Report_Role,
        [EnumMember(Value = "VIEW")][XmlEnum("VIEW")][ValvaRexValue("VIEW")] [Display(Description = "[lang]View Role[/lang]")]View_Role,
        [EnumMember(Value = "ANALI")][XmlEnum("ANALI")][ValvaRexValue("ANALI")] [Display(Description = "[lang]Analitycs Role[/lang]")]Analitycs_Role,
        [EnumMember(Value = "BKOFS")][XmlEnum("BKOFS")][ValvaRexValue("BKOFS")] [Display(Description = "[lang]Back Office Supervisor[/lang]")]BackOffice_Supervisor,
        /// <summary>
        /// Internal_Power_User is 14. New roles placed after it leave every existing integer value
        /// unchanged.
        /// </summary>
        [EnumMember(Value = "IPU")][XmlEnum("IPU")][ValvaRexValue("IPU")] [Display(Description = "[lang]Internal Power User[/lang]")]Internal_Power_User,
    }
}
