/*
 * Converts T to and from XML strings with XmlSerializer. Serialize writes without namespace
 * declarations and applies the writer options from XmlSerializationSettings. It can then reparse
 * the text to drop elements marked xsi:nil="true" and write it again with the same options.
 * Deserialize refuses input whose root element does not match T.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ValvaRex.Workflows.Serializators
{
    public class XmlSerializator<T> : ISerializator<T> where T : class
    {
        private XmlSerializationSettings _Settings;

        public XmlSerializator()
        {
            _Settings = new XmlSerializationSettings();
        }

        public XmlSerializator(XmlSerializationSettings settings)
        {
            _Settings = settings;
        }

        public T Deserialize(string serializedObject)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            using (StringReader stringReader = new StringReader(serializedObject))
            {
                using (XmlReader xmlReader = XmlReader.Create(stringReader))
                {
                    // CanDeserialize checks that the document's root element is one XmlSerializer
                    // can map to T. If not, an ArgumentException is raised instead of attempting
                    // deserialization.
                    if (serializer.CanDeserialize(xmlReader))
                    {
                        return serializer.Deserialize(xmlReader) as T;
                    }
                    else
                    {
                        throw new ArgumentException("Argument string is not deserializable", nameof(serializedObject));
                    }

                }
            }

        }

        public string Serialize(T objectToSerialize)
        {
            // An empty prefix-to-namespace map stops XmlSerializer from adding the default
            // xmlns:xsi and xmlns:xsd declarations to the root.
            var emptyNamepsaces = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            // Fragment-level conformance (Auto) is used only when not indenting. If the
            // declaration is kept, it names UTF-16, since a StringWriter's encoding is UTF-16.
            var settings = new XmlWriterSettings()
            {
                Indent = _Settings.Indent,
                ConformanceLevel = _Settings.Indent ? ConformanceLevel.Document : ConformanceLevel.Auto,
                OmitXmlDeclaration = _Settings.OmitXmlDeclaration
            };

            var serializedXml = string.Empty;

            using (var stringWriter = new StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(stringWriter, settings))
                {
                    serializer.Serialize(xmlWriter, objectToSerialize, emptyNamepsaces);
                    serializedXml = stringWriter.ToString();
                }
            }

            // Remove nils
            if (_Settings.RemoveNilValues)
            {
                XName nil = "{http://www.w3.org/2001/XMLSchema-instance}nil";

                XDocument xDocument = XDocument.Parse(serializedXml);

                // Removes each element, at any depth, whose xsi:nil attribute is exactly "true".
                // For example, a null string property written as an empty element with
                // xsi:nil="true" disappears from the output.
                xDocument.Descendants()
                    .Where(xEl => (string)xEl.Attribute(nil) == "true")
                    .Remove();

                using (var stringWriter = new StringWriter())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, settings))
                    {
                        
                        xDocument.Save(xmlWriter);
                        
                        xmlWriter.Flush();
                        stringWriter.Flush();

                        serializedXml = stringWriter.ToString();
                    }
                }
            }

            return serializedXml;
        }
    }

    /// <summary>
    /// Defaults: no XML declaration, no indentation, and nil elements removed.
    /// </summary>
    public class XmlSerializationSettings
    {
        public bool OmitXmlDeclaration { get; set; }

        public bool Indent { get; set; }

        public bool RemoveNilValues { get; set; }

        public XmlSerializationSettings()
        {
            OmitXmlDeclaration = true;
            Indent = false;
            RemoveNilValues = true;
        }
    }
}
