/*
 * Handles the XML form of the parameter string. Writing creates a params root element carrying
 * version="0", lets XmlUtils.WriteFlatXml add the entries and returns the document's outer XML.
 * Reading hands the text and the root name params to XmlUtils.ReadFlatXml. ParamsManager also
 * recognises XML input by the closing tag of this same root.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ValvaRex.Workflows.Xml;

namespace ValvaRex.Workflows.Parameters.Xml
{
    class XmlParamsConverter : IParamsConverter
    {
        private const string fatherNode = "params";

        public string ConvertToString(IDictionary<string, string> parameters)
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement paramsElement = xmlDocument.CreateElement(fatherNode);
            XmlAttribute versionAttr = xmlDocument.CreateAttribute("version");
            versionAttr.Value = "0";
            paramsElement.Attributes.Append(versionAttr);

            xmlDocument.AppendChild(paramsElement);

            XmlUtils.WriteFlatXml(xmlDocument, paramsElement, parameters);

            return xmlDocument.OuterXml;
        }

        public Dictionary<string, string> ConvertToParams(string parameters)
        {
            return XmlUtils.ReadFlatXml(parameters, fatherNode);
        }
    }
}
