/*
 * Stores a web agenda title and controls its own XML form. By implementing IXmlSerializable, it
 * has XmlSerializer call ReadXml and WriteXml here instead of mapping properties itself. Both
 * methods find the Title property by reflection among the public get-and-set instance properties
 * declared on this class. They then read or write one element named after it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ValvaRex.Enums.Settings.CustomSettings
{
    public class WebAgendaSettings : IXmlSerializable, ICustomSetting
    {
        public string Title { get; set; }

        public WebAgendaSettings()
        {
            Title = null;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // DeclaredProperties covers only properties declared on this class, not inherited
            // ones. The filter keeps those with public, non-static getters and setters, which here
            // finds Title.
            var publicProperties = this.GetType().GetTypeInfo().DeclaredProperties.Where(p => p.GetMethod.IsPublic && !p.GetMethod.IsStatic && p.SetMethod.IsPublic && !p.SetMethod.IsStatic).ToList();
            var titlePropertyInfo = publicProperties.FirstOrDefault(p => p.Name == "Title");
            // Loading the XElement consumes the whole current element from the reader, so the
            // reader ends up past it, as the serializer expects.
            var xml = XElement.Load(reader);
            var list = xml.Descendants().ToList();
            // Only descendants are searched, not the root element itself, and the first element
            // named "Title" at any depth wins.
            var valueXElem = list.FirstOrDefault(xel => xel.Name == titlePropertyInfo.Name);

            if (valueXElem != null)
            {
                valueXElem.Attribute(titlePropertyInfo.Name);
            }

            // For <WebAgendaSettings><Title>Week</Title></WebAgendaSettings>, Title becomes
            // "Week". If no Title element is found, Title becomes null. For an element with
            // children, Value joins all the inner text.
            Title = valueXElem == null ? null : valueXElem.Value.ToString();
        }

        public void WriteXml(XmlWriter writer)
        {
            var publicProperties = this.GetType().GetTypeInfo().DeclaredProperties.Where(p => p.GetMethod.IsPublic && !p.GetMethod.IsStatic && p.SetMethod.IsPublic && !p.SetMethod.IsStatic).ToList().FirstOrDefault(p => p.Name == "Title");
            // A null Title produces an empty <Title /> element. ReadXml reads that back as an
            // empty string, not null.
            var xel = new XElement(publicProperties.Name, publicProperties.GetValue(this));
            xel.WriteTo(writer);
        }
    }
}
