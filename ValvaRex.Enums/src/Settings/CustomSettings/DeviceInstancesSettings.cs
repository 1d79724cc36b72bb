/*
 * Holds a single Title setting for device instances and converts it to and from XML, using the
 * property name, found through reflection, as the element name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ValvaRex.Enums.Settings.CustomSettings {
  public class DeviceInstancesSettings : IXmlSerializable, ICustomSetting {
    #region Properties
    public string Title { get; set; }
    #endregion Properties

    #region Constructor
    public DeviceInstancesSettings() {
      this.Title = null;
    }
    #endregion Constructor

    #region Public methods
    public System.Xml.Schema.XmlSchema GetSchema() {
      return null;
    }

    /// <summary>
    /// Loads the enclosing element and takes the first descendant named Title. A missing element
    /// gives null and an empty one gives an empty string, so a null written by WriteXml comes back
    /// as an empty string.
    /// </summary>
    public void ReadXml(System.Xml.XmlReader reader) {
      List<System.Reflection.PropertyInfo> properties = this.GetType().GetTypeInfo().DeclaredProperties.Where(p => p.GetMethod.IsPublic && !p.GetMethod.IsStatic && p.SetMethod.IsPublic && !p.SetMethod.IsStatic).ToList();      
      System.Reflection.PropertyInfo titlePropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(Title));            
      List<XElement> elements = XElement.Load(reader).Descendants().ToList();
      XElement titleElement = elements.FirstOrDefault(xel => xel.Name == titlePropertyInfo.Name);
      this.Title = titleElement == null ? null : titleElement.Value.ToString();      
    }

    /// <summary>
    /// Always writes exactly one Title element, empty when Title is null, with no wrapper of its
    /// own.
    /// </summary>
    public void WriteXml(System.Xml.XmlWriter writer) {
      List<System.Reflection.PropertyInfo> properties = this.GetType().GetTypeInfo().DeclaredProperties.Where(p => p.GetMethod.IsPublic && !p.GetMethod.IsStatic && p.SetMethod.IsPublic && !p.SetMethod.IsStatic).ToList();      
      System.Reflection.PropertyInfo titlePropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(Title));      
      XElement titleElement = new XElement(titlePropertyInfo.Name, titlePropertyInfo.GetValue(this));
      titleElement.WriteTo(writer);      
    }
    #endregion Public methods
  }
}
