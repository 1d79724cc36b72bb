/*
 * Maps English member names to the short parent list codes that DataContract, XmlSerializer and
 * Json.NET write. Each serializer writes a code identically and reads it back to the matching
 * member, so every code has to stay unique.
 */
using ValvaRex.Enums.Utils;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    [DataContract(Name = "ListCodesParents")]
	[JsonConverter(typeof(StringEnumConverter))]
	[ValvaRexEnum]
	public enum ListCodesParents
	{
		[EnumMember(Value="SC")]
		[XmlEnum("SC")]
		[ValvaRexValue("SC")]
		Statuses,
		[EnumMember(Value = "FC")]
		[XmlEnum("FC")]
		[ValvaRexValue("FC")]
		Tasks,
		[EnumMember(Value = "CL")]
		[XmlEnum("CL")]
		[ValvaRexValue("CL")]
		Classification,
		/// <summary>
		/// Codes that share a prefix, such as TP_I, TP_L, TP_M and TP_P, or CO and CO_EX, are
		/// separate whole strings. A value is matched on its full text, not on its prefix.
		/// </summary>
		[EnumMember(Value = "TP_I")]
		[XmlEnum("TP_I")]
		[ValvaRexValue("TP_I")]
		Infrastructure,
		[EnumMember(Value = "TP_L")]
		[XmlEnum("TP_L")]
		[ValvaRexValue("TP_L")]
		WorkType,
		[EnumMember(Value = "TP_M")]
		[XmlEnum("TP_M")]
		[ValvaRexValue("TP_M")]
		MaterialType,
		[EnumMember(Value = "TP_P")]
		[XmlEnum("TP_P")]
		[ValvaRexValue("TP_P")]
		FloorType,
		[EnumMember(Value = "LU")]
		[XmlEnum("LU")]
		[ValvaRexValue("LU")]
		UrgencyLevel,
		[EnumMember(Value = "CO")]
		[XmlEnum("CO")]
		[ValvaRexValue("CO")]
		CityByCenter,
		[EnumMember(Value = "CO_EX")]
		[XmlEnum("CO_EX")]
		[ValvaRexValue("CO_EX")]
		CityExtra,
		[EnumMember(Value = "NO_LO")]
		[XmlEnum("NO_LO")]
		[ValvaRexValue("NO_LO")]
		CenterManagerDestination,
		[EnumMember(Value = "NO_IM")]
		[XmlEnum("NO_IM")]
		[ValvaRexValue("NO_IM")]
		ExternalManagerDestination

	}
}
