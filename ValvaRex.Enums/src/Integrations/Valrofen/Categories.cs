/*
 * Holds one category, EnterpriseBackOffice. Its DataContract, XML and JSON text is the code "DI",
 * not the member name.
 */
using ValvaRex.Enums.Utils;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    [DataContract(Name = "Categories")]
	[JsonConverter(typeof(StringEnumConverter))]
	[ValvaRexEnum]
	public enum Categories
	{
		[EnumMember(Value = "DI")]
		[XmlEnum("DI")]
		[ValvaRexValue("DI")]
		EnterpriseBackOffice
	}
}
