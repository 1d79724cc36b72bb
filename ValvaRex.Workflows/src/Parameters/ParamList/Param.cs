/*
 * One key/value entry. Both fields serialize as XML attributes named Key and Value.
 */
using System.Xml.Serialization;

namespace ValvaRex.Workflows.Parameters.ParamList
{
    /// <summary>
    /// Represents a couple key/value
    /// </summary>
    public class Param
    {
        [XmlAttribute]
        public string Key;
        [XmlAttribute]
        public string Value;
    }
}
