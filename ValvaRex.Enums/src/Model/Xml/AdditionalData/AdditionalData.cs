/*
 * Maps an XML document with an AdditionalData root, a numeric ver attribute and a tree of named
 * Entry elements. Each Entry holds either text or further Entry children. All elements are in no
 * XML namespace.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ValvaRex.Enums.Model.Xml.AdditionalData
{
    [XmlRoot("AdditionalData", Namespace = "")]
    public class AdditionalData
    {
        /// <summary>
        /// Because XmlElement is placed on a list, the Entry elements sit directly under the root
        /// with no wrapper element between them.
        /// </summary>
        [XmlElement("Entry", Namespace = "")]
        public List<Entry> Children { get; set; }
        /// <summary>
        /// The ver attribute is parsed as a double, so a value like "1.5" is accepted. Text that is
        /// not a number fails deserialization.
        /// </summary>
        [XmlAttribute("ver")]
        public double Version { get; set; }
    }

    public class Entry
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlText]
        public string Value { get; set; }
        /// <summary>
        /// Nested entries repeat the same shape, so the tree can go to any depth: an Entry contains
        /// Entry elements, which can contain more.
        /// </summary>
        [XmlElement("Entry")]
        public List<Entry> Children { get; set; }
    }
}
