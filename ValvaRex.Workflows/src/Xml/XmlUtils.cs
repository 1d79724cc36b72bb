/*
 * XML helpers: deserializing a string into T, and reading or writing a flat parent element whose
 * child element names map to string values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ValvaRex.Workflows.Xml
{
    public class XmlUtils
    {
        public static T GetObjectFromXml<T>(string str )
        {
            T result = default(T);
            var objectSerializer = new XmlSerializer(typeof(T));

            // XmlSerializer reads the text from a UTF-8 byte stream rather than directly from the
            // string.
            byte[] utf8EncodedXmlDocument = Encoding.UTF8.GetBytes(str);
            using (var xmlDocumentStream = new MemoryStream(utf8EncodedXmlDocument, 0, utf8EncodedXmlDocument.Length))
            {
                result = (T)objectSerializer.Deserialize(xmlDocumentStream);
                xmlDocumentStream.Close();
            }

            return result;
        }

        public static Dictionary<string, string> ReadFlatXml(string xml, string fatherNode)
        {
            var parameters = new Dictionary<string, string>();

            var document = new XmlDocument();
            // A null resolver stops the document from fetching any external DTD or entity.
            document.XmlResolver = null;
            document.LoadXml(xml);

            if (document.DocumentElement == null)
            {
                return parameters;
            }

            // The parent is the root itself when it is named fatherNode; otherwise it is the
            // root's first direct child element with that name.
            var node = document.DocumentElement.Name == fatherNode ? document.DocumentElement : document.DocumentElement[fatherNode];

            if (node == null)
            {
                throw new ArgumentException("Node not found", nameof(fatherNode));
            }

            foreach (XmlElement element in node)
            {
                if (!string.IsNullOrEmpty(element.Name))
                {
                    // Elements with content return InnerXml, so markup and escapes are kept: <p>a
                    // &amp; b</p> gives "a &amp; b". Empty elements give an empty string.
                    // Duplicate element names make Add throw ArgumentException.
                    if (element.HasChildNodes)
                    {
                        parameters.Add(element.Name, element.InnerXml);
                    }
                    else
                    {
                        parameters.Add(element.Name, element.InnerText);
                    }

                }
            }

            return parameters;
        }

        public static void WriteFlatXml(XmlDocument document, XmlElement parent, IDictionary<string, string> parameters)
        {
            foreach (var parameter in parameters.Keys)
            {
                XmlNode element = document.CreateElement(parameter);
                // Values are set as InnerXml, so they are parsed as markup, matching what
                // ReadFlatXml returns.
                element.InnerXml = parameters[parameter];
                parent.AppendChild(element);
            }
        }
    }
}
