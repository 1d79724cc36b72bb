/*
 * Holds one classification, UserType, serialized as "TIPO_UTENTE" by all three serializers. Code
 * uses the English name, while the serialized text carries that code.
 */
using ValvaRex.Enums.Utils;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    [DataContract(Name = "Classifications")]
	[JsonConverter(typeof(StringEnumConverter))]
	[ValvaRexEnum]
	public enum Classifications
	{
		[EnumMember(Value = "TIPO_UTENTE")]
		[XmlEnum("TIPO_UTENTE")]
		[ValvaRexValue("TIPO_UTENTE")]
		UserType
	}
}
