/*
 * Holds one model, OpenWorkSiteModel, serialized as a full title with spaces, a slash and a
 * numeric prefix. Reading it back matches on that whole title.
 */
using ValvaRex.Enums.Utils;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    [DataContract(Name = "ModelsNames")]
	[JsonConverter(typeof(StringEnumConverter))]
	[ValvaRexEnum]
	public enum ModelsNames
	{
		[EnumMember(Value="01 - Apertura/Allestimento cantiere")]
		[XmlEnum("01 - Apertura/Allestimento cantiere")]
		[ValvaRexValue("01 - Apertura/Allestimento cantiere")]
		OpenWorkSiteModel

	}
}
