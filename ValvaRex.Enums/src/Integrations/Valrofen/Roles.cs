/*
 * Lists two back-office roles, each serialized as a short upper-case code. Each also carries a
 * Display description wrapped in [lang] markers, which the three serializers do not read.
 */
using ValvaRex.Enums.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    [DataContract(Name = "Roles")]
	[JsonConverter(typeof(StringEnumConverter))]
	[ValvaRexEnum]
	public enum Roles
	{
		[Display(Description = "[lang]Valrofen back office[/lang]")]
		[EnumMember(Value = "VALROFEN")]
		[XmlEnum("VALROFEN")]
		[ValvaRexValue("VALROFEN")]
		ValrofenBackOffice,
		[Display(Description = "[lang]External enterprise back office[/lang]")]
		[EnumMember(Value = "EXTERNAL")]
		[XmlEnum("EXTERNAL")]
		[ValvaRexValue("EXTERNAL")]
		ExternalEnterpriseBackOffice
	}
}
