/*
 * Order event statuses whose serialized text is a numeric code string, unrelated to the enum's own
 * integers. For example, ToOpen is 0 in code but serializes as "-1", and Aborted serializes as
 * "-99".
 */
using ValvaRex.Enums.Utils;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValvaRex.Enums.Integrations.Valrofen
{
	[DataContract(Name = "OrderEventStatus")]
	[JsonConverter(typeof(StringEnumConverter))]
	[ValvaRexEnum]
	public enum OrderEventStatus
	{
		[EnumMember(Value="-1")]
		[XmlEnum("-1")]
		[ValvaRexValue("-1")]
		ToOpen,
		[EnumMember(Value = "1")]
		[XmlEnum("1")]
		[ValvaRexValue("1")]
		Open,
		[EnumMember(Value = "3")]
		[XmlEnum("3")]
		[ValvaRexValue("3")]
		Preparation,
		[EnumMember(Value = "4")]
		[XmlEnum("4")]
		[ValvaRexValue("4")]
		Digging,
		[EnumMember(Value = "5")]
		[XmlEnum("5")]
		[ValvaRexValue("5")]
		Repairing,
		[EnumMember(Value = "6")]
		[XmlEnum("6")]
		[ValvaRexValue("6")]
		Restoring,
		[EnumMember(Value = "7")]
		[XmlEnum("7")]
		[ValvaRexValue("7")]
		Closing,
		[EnumMember(Value = "8")]
		[XmlEnum("8")]
		[ValvaRexValue("8")]
		RestoringViability,
		[EnumMember(Value= "9")]
		[XmlEnum("9")]
		[ValvaRexValue("9")]
		Suspendend,
		[EnumMember(Value = "-99")]
		[XmlEnum("-99")]
		[ValvaRexValue("-99")]
		Aborted,
		/// <summary>
		/// Interruption serializes as "10" and, sitting last, also has integer 10, while Aborted's
		/// integer is 9. The codes skip "2", so no member has that text.
		/// </summary>
		[EnumMember(Value = "10")]
		[XmlEnum("10")]
		[ValvaRexValue("10")]
		Interruption
	}
}
