/*
 * Holds the agenda display options for a device and converts them to and from XML through the
 * IXmlSerializable hooks. ReadXml and WriteXml both start by collecting the public read/write
 * instance properties through reflection, and they take the XML element and attribute names from
 * those properties, so each property name is also its XML name. Six values are stored as child
 * elements. The rest are attributes: those tied to grouping sit on the GroupingMode element, and
 * the event order and its object name sit on EventsOrderMode. Enum values are written through
 * GetValvaRexValue and read back through AsValvaRexValueOrDefault, so the two conversions must
 * stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Settings.CustomSettings {
  /// <summary>
  /// Both XML methods read GetMethod and SetMethod of every declared property. A property that
  /// drops out of the filtered list leaves its lookup null, and the later access to that lookup's
  /// Name then throws.
  /// </summary>
  public class DeviceAgendaSettings : IXmlSerializable, ICustomSetting {
    #region Properties
    public string Title { get; set; }

    public AgendaClosedEventsMode ClosedEventsMode { get; set; }
    public AgendaGroupingMode GroupingMode { get; set; }
    public AgendaEventsOrderMode EventsOrderMode { get; set; }
    public AgendaEventsOrder EventsOrder { get; set; }
    /// <summary>
    /// Null means no constraint is stored. WriteXml then writes no attribute for it, and ReadXml
    /// restores null.
    /// </summary>
    public AgendaObjectModeExecutionConstraint? ObjectModeExecutionConstraint { get; set; }
    public string ObjectModeObjectName { get; set; }
    public string ObjectModeFilterLabel { get; set; }
    public string ObjectOrderModeObjectName { get; set; }
    public bool? ShowFilterOptionsEvenIfAllGroupedEventsAreClosed { get; set; }
    public bool ShowDateAndTimeOnEvent { get; set; }
    public AgendaExpandEventsViewValue ExpandAgendaEventsView { get; set; }
    /// <summary>
    /// Values are whole hours. The constructor sets 2 and 6, but ReadXml sets null when the
    /// attribute is missing, so an object read from XML without these attributes does not keep the
    /// constructor values.
    /// </summary>
    public int? DateModeEventsBackHoursVisibility { get; set; }
    public int? DateModeEventsForwardHoursVisibility { get; set; }
    #endregion Properties

    #region Constructor
    /// <summary>
    /// These defaults match the fallbacks ReadXml uses for absent elements and attributes, except
    /// for the two hour windows. ObjectModeObjectName is left at its default of null.
    /// </summary>
    public DeviceAgendaSettings() {
      this.Title = null;
      this.ClosedEventsMode = AgendaClosedEventsMode.Never;
      this.GroupingMode = AgendaGroupingMode.DateGrouping;
      this.EventsOrderMode = AgendaEventsOrderMode.DateOrderMode;
      this.ObjectModeExecutionConstraint = null;
      this.ObjectModeFilterLabel = null;
      this.ObjectOrderModeObjectName = null;
      this.EventsOrder = AgendaEventsOrder.AscendingOrder;
      this.ShowFilterOptionsEvenIfAllGroupedEventsAreClosed = null;
      this.ShowDateAndTimeOnEvent = true;
      this.ExpandAgendaEventsView = AgendaExpandEventsViewValue.ExpandNever;
      this.DateModeEventsBackHoursVisibility = 2;
      this.DateModeEventsForwardHoursVisibility = 6;
    }
    #endregion Constructor

    #region Public methods
    /// <summary>
    /// Returns null, as IXmlSerializable allows; the XML layout is defined only by ReadXml and
    /// WriteXml.
    /// </summary>
    public System.Xml.Schema.XmlSchema GetSchema() {
      return null;
    }

    /// <summary>
    /// Loads the whole enclosing element and searches it by name, so child order does not matter
    /// and unknown children are ignored. Every property is reassigned on each call: a missing
    /// element or attribute gives that property's fallback rather than the value the object held
    /// before.
    /// </summary>
    public void ReadXml(System.Xml.XmlReader reader) {
      // Uses the same filter as WriteXml. The lookups below pick the enum properties by type
      // rather than by name, which works only while each of those enum types is used by exactly
      // one property here.
      List<System.Reflection.PropertyInfo> properties = this.GetType().GetTypeInfo().DeclaredProperties.Where(p => p.GetMethod.IsPublic && !p.GetMethod.IsStatic && p.SetMethod.IsPublic && !p.SetMethod.IsStatic).ToList();
      System.Reflection.PropertyInfo titlePropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(Title));
      System.Reflection.PropertyInfo closedEventsModePropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaClosedEventsMode));
      System.Reflection.PropertyInfo groupingModePropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaGroupingMode));
      System.Reflection.PropertyInfo eventsOrderModePropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaEventsOrderMode));
      System.Reflection.PropertyInfo eventsOrderPropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaEventsOrder));
      System.Reflection.PropertyInfo objectModeExecutionConstraintPropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaObjectModeExecutionConstraint?));
      System.Reflection.PropertyInfo expandAgendaEventsViewPropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaExpandEventsViewValue));
      System.Reflection.PropertyInfo objectModeFilterLabelPropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(ObjectModeFilterLabel));
      System.Reflection.PropertyInfo objectModeObjectNamePropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(ObjectModeObjectName));
      System.Reflection.PropertyInfo showDateAndTimeOnEventPropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(ShowDateAndTimeOnEvent));
      System.Reflection.PropertyInfo objectOrderModeObjectNamePropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(ObjectOrderModeObjectName));
      System.Reflection.PropertyInfo showFilterOptionsEvenIfAllGroupedEventsAreClosedPropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(ShowFilterOptionsEvenIfAllGroupedEventsAreClosed));
      System.Reflection.PropertyInfo dateModeEventsBackHoursVisibilityPropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(DateModeEventsBackHoursVisibility));
      System.Reflection.PropertyInfo dateModeEventsForwardHoursVisibilityPropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(DateModeEventsForwardHoursVisibility));
      // Descendants skips the root element and searches at every depth, and FirstOrDefault keeps
      // the first match in document order. Names are compared without a namespace, so a namespaced
      // element does not match.
      List<XElement> elements = XElement.Load(reader).Descendants().ToList();
      XElement titleElement = elements.FirstOrDefault(xel => xel.Name == titlePropertyInfo.Name);
      XElement closedEventsModeElement = elements.FirstOrDefault(xel => xel.Name == closedEventsModePropertyInfo.Name);
      XElement groupingModeElement = elements.FirstOrDefault(xel => xel.Name == groupingModePropertyInfo.Name);
      XElement eventsOrderModeElement = elements.FirstOrDefault(xel => xel.Name == eventsOrderModePropertyInfo.Name);
      XElement showDateAndTimeOnEventElement = elements.FirstOrDefault(xel => xel.Name == showDateAndTimeOnEventPropertyInfo.Name);
      XElement expandAgendaEventsViewElement = elements.FirstOrDefault(xel => xel.Name == expandAgendaEventsViewPropertyInfo.Name);
      // Each attribute is read from its host element. If the host is missing, the ?. operator
      // yields null and the property falls back as if the attribute were absent.
      XAttribute eventsOrderAttribute = eventsOrderModeElement?.Attribute(eventsOrderPropertyInfo.Name);
      XAttribute objectModeExecutionConstraintAttribute = groupingModeElement?.Attribute(objectModeExecutionConstraintPropertyInfo.Name);
      XAttribute objectModeFilterLabelAttribute = groupingModeElement?.Attribute(objectModeFilterLabelPropertyInfo.Name);
      XAttribute objectModeObjectNameAttribute = groupingModeElement?.Attribute(objectModeObjectNamePropertyInfo.Name);
      XAttribute showFilterOptionsEvenIfAllGroupedEventsAreClosedAttribute = groupingModeElement?.Attribute(showFilterOptionsEvenIfAllGroupedEventsAreClosedPropertyInfo.Name);
      XAttribute objectOrderModeObjectNameAttribute = eventsOrderModeElement?.Attribute(objectOrderModeObjectNamePropertyInfo.Name);
      XAttribute dateModeEventsBackHoursVisibilityAttribute = groupingModeElement?.Attribute(dateModeEventsBackHoursVisibilityPropertyInfo.Name);
      XAttribute dateModeEventsForwardHoursVisibilityAttribute = groupingModeElement?.Attribute(dateModeEventsForwardHoursVisibilityPropertyInfo.Name);
      // An empty Title element yields an empty string, not null. WriteXml writes a null Title as
      // such an empty element, so null comes back as an empty string.
      this.Title = titleElement == null ? null : titleElement.Value.ToString();
      // An element that is present but holds an unrecognized value is left to
      // AsValvaRexValueOrDefault, so the result may differ from the Never used when the element is
      // absent.
      this.ClosedEventsMode = closedEventsModeElement == null ? AgendaClosedEventsMode.Never : closedEventsModeElement.Value.AsValvaRexValueOrDefault<AgendaClosedEventsMode>();
      this.EventsOrderMode = eventsOrderModeElement == null ? AgendaEventsOrderMode.DateOrderMode : eventsOrderModeElement.Value.AsValvaRexValueOrDefault<AgendaEventsOrderMode>();
      // EventsOrder is an attribute of EventsOrderMode, so it falls back to AscendingOrder
      // whenever that element is missing.
      this.EventsOrder = eventsOrderAttribute == null ? AgendaEventsOrder.AscendingOrder : eventsOrderAttribute.Value.AsValvaRexValueOrDefault<AgendaEventsOrder>();
      this.ExpandAgendaEventsView = expandAgendaEventsViewElement == null ? AgendaExpandEventsViewValue.ExpandNever : expandAgendaEventsViewElement.Value.AsValvaRexValueOrDefault<AgendaExpandEventsViewValue>();
      this.GroupingMode = groupingModeElement == null ? AgendaGroupingMode.DateGrouping : groupingModeElement.Value.AsValvaRexValueOrDefault<AgendaGroupingMode>();
      // Convert.ToInt32 throws FormatException on a non-numeric value and OverflowException
      // outside the Int32 range. Example: an attribute value of "4" gives 4, while no attribute
      // gives null, not the constructor's 2.
      this.DateModeEventsBackHoursVisibility = dateModeEventsBackHoursVisibilityAttribute == null ? (int?)null : Convert.ToInt32(dateModeEventsBackHoursVisibilityAttribute.Value);
      this.DateModeEventsForwardHoursVisibility = dateModeEventsForwardHoursVisibilityAttribute == null ? (int?)null : Convert.ToInt32(dateModeEventsForwardHoursVisibilityAttribute.Value);
      this.ObjectModeExecutionConstraint = objectModeExecutionConstraintAttribute == null ? (AgendaObjectModeExecutionConstraint?)null : objectModeExecutionConstraintAttribute.Value.AsValvaRexValueOrDefault<AgendaObjectModeExecutionConstraint>();
      this.ObjectModeFilterLabel = objectModeFilterLabelAttribute == null ? null : objectModeFilterLabelAttribute.Value;
      this.ObjectModeObjectName = objectModeObjectNameAttribute == null ? null : objectModeObjectNameAttribute.Value;
      // Convert.ToBoolean accepts true or false in any letter case, with surrounding white space.
      // It throws FormatException for anything else, including 1 and 0.
      this.ShowFilterOptionsEvenIfAllGroupedEventsAreClosed = showFilterOptionsEvenIfAllGroupedEventsAreClosedAttribute == null ? (bool?)null : Convert.ToBoolean(showFilterOptionsEvenIfAllGroupedEventsAreClosedAttribute.Value);
      // Absent means true, matching the constructor.
      this.ShowDateAndTimeOnEvent = showDateAndTimeOnEventElement == null ? true : Convert.ToBoolean(showDateAndTimeOnEventElement.Value);
      this.ObjectOrderModeObjectName = objectOrderModeObjectNameAttribute == null ? null : objectOrderModeObjectNameAttribute.Value.ToString();
    }

    /// <summary>
    /// Writes six sibling elements straight into the writer, with no wrapper of its own. The two
    /// elements that carry attributes are built first so the optional attributes can be attached,
    /// and they are written last. ReadXml does not depend on this order.
    /// </summary>
    public void WriteXml(System.Xml.XmlWriter writer) {
      List<System.Reflection.PropertyInfo> properties = this.GetType().GetTypeInfo().DeclaredProperties.Where(p => p.GetMethod.IsPublic && !p.GetMethod.IsStatic && p.SetMethod.IsPublic && !p.SetMethod.IsStatic).ToList();
      System.Reflection.PropertyInfo titlePropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(Title));
      System.Reflection.PropertyInfo closedEventsModePropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaClosedEventsMode));
      System.Reflection.PropertyInfo groupingModePropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaGroupingMode));
      System.Reflection.PropertyInfo eventsOrderModePropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaEventsOrderMode));
      System.Reflection.PropertyInfo eventsOrderPropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaEventsOrder));
      System.Reflection.PropertyInfo objectModeExecutionConstraintPropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaObjectModeExecutionConstraint?));
      System.Reflection.PropertyInfo objectModeFilterLabelPropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(ObjectModeFilterLabel));
      System.Reflection.PropertyInfo objectModeObjectNamePropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(ObjectModeObjectName));
      System.Reflection.PropertyInfo showDateAndTimeOnEventPropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(ShowDateAndTimeOnEvent));
      System.Reflection.PropertyInfo expandAgendaEventsViewPropertyInfo = properties.FirstOrDefault(p => p.PropertyType == typeof(AgendaExpandEventsViewValue));
      System.Reflection.PropertyInfo objectOrderModeObjectNamePropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(ObjectOrderModeObjectName));
      System.Reflection.PropertyInfo showFilterOptionsEvenIfAllGroupedEventsAreClosedPropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(ShowFilterOptionsEvenIfAllGroupedEventsAreClosed));
      System.Reflection.PropertyInfo dateModeEventsBackHoursVisibilityPropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(DateModeEventsBackHoursVisibility));
      System.Reflection.PropertyInfo dateModeEventsForwardHoursVisibilityPropertyInfo = properties.FirstOrDefault(p => p.Name == nameof(DateModeEventsForwardHoursVisibility));
      // The attributes added below are attached to these two elements, so each one must stay on
      // the same host element that ReadXml reads it from.
      XElement groupingModeElement = new XElement(groupingModePropertyInfo.Name, ((AgendaGroupingMode)groupingModePropertyInfo.GetValue(this)).GetValvaRexValue());
      // EventsOrder is always written, as an attribute of EventsOrderMode.
      XElement eventsOrderModeElement = new XElement(eventsOrderModePropertyInfo.Name, ((AgendaEventsOrderMode)eventsOrderModePropertyInfo.GetValue(this)).GetValvaRexValue(), new XAttribute(eventsOrderPropertyInfo.Name, ((AgendaEventsOrder)eventsOrderPropertyInfo.GetValue(this)).GetValvaRexValue()));
      AgendaObjectModeExecutionConstraint? objectModeExecutionConstraintValue = (AgendaObjectModeExecutionConstraint?)objectModeExecutionConstraintPropertyInfo.GetValue(this);
      bool? showFilterOptionsEvenIfAllGroupedEventsAreClosedValue = (bool?)showFilterOptionsEvenIfAllGroupedEventsAreClosedPropertyInfo.GetValue(this);
      int? dateModeEventsBackHoursVisibilityValue = (int?)dateModeEventsBackHoursVisibilityPropertyInfo.GetValue(this);
      int? dateModeEventsForwardHoursVisibilityValue = (int?)dateModeEventsForwardHoursVisibilityPropertyInfo.GetValue(this);
      // Each optional attribute is written only when its value is non-null, so a null reads back
      // as null. Example: with the constructor defaults, GroupingMode gets only the two hour
      // attributes, 2 and 6.
      if (objectModeExecutionConstraintValue != null) {
        groupingModeElement.SetAttributeValue(objectModeExecutionConstraintPropertyInfo.Name, ((AgendaObjectModeExecutionConstraint)objectModeExecutionConstraintValue).GetValvaRexValue());
      }

      if (dateModeEventsBackHoursVisibilityValue != null) {
        groupingModeElement.SetAttributeValue(dateModeEventsBackHoursVisibilityPropertyInfo.Name, (int)dateModeEventsBackHoursVisibilityValue);
      }

      if (dateModeEventsForwardHoursVisibilityValue != null) {
        groupingModeElement.SetAttributeValue(dateModeEventsForwardHoursVisibilityPropertyInfo.Name, (int)dateModeEventsForwardHoursVisibilityValue);
      }

      if (objectModeFilterLabelPropertyInfo.GetValue(this) != null) {
        groupingModeElement.SetAttributeValue(objectModeFilterLabelPropertyInfo.Name, objectModeFilterLabelPropertyInfo.GetValue(this).ToString());
      }

      if (objectModeObjectNamePropertyInfo.GetValue(this) != null) {
        groupingModeElement.SetAttributeValue(objectModeObjectNamePropertyInfo.Name, objectModeObjectNamePropertyInfo.GetValue(this).ToString());
      }

      if (showFilterOptionsEvenIfAllGroupedEventsAreClosedValue != null) {
        // The bool is stored as true or false, which Convert.ToBoolean in ReadXml parses back.
        groupingModeElement.SetAttributeValue(showFilterOptionsEvenIfAllGroupedEventsAreClosedPropertyInfo.Name, Convert.ToBoolean(showFilterOptionsEvenIfAllGroupedEventsAreClosedValue));
      }

      if (objectOrderModeObjectNamePropertyInfo.GetValue(this) != null) {
        eventsOrderModeElement.SetAttributeValue(objectOrderModeObjectNamePropertyInfo.Name, objectOrderModeObjectNamePropertyInfo.GetValue(this).ToString());
      }

      // Title is always written, even when null, in which case the element is empty.
      XElement titleElement = new XElement(titlePropertyInfo.Name, titlePropertyInfo.GetValue(this));
      titleElement.WriteTo(writer);
      XElement closedEventsModeElement = new XElement(closedEventsModePropertyInfo.Name, ((AgendaClosedEventsMode)closedEventsModePropertyInfo.GetValue(this)).GetValvaRexValue());
      closedEventsModeElement.WriteTo(writer);
      XElement expandAgendaEventsViewElement = new XElement(expandAgendaEventsViewPropertyInfo.Name, ((AgendaExpandEventsViewValue)expandAgendaEventsViewPropertyInfo.GetValue(this)).GetValvaRexValue());
      expandAgendaEventsViewElement.WriteTo(writer);
      // Written as true or false. Because the element is always present, ReadXml's fallback of
      // true applies only to XML that lacks it.
      XElement showDateAndTimeOnEventElement = new XElement(showDateAndTimeOnEventPropertyInfo.Name, Convert.ToBoolean(showDateAndTimeOnEventPropertyInfo.GetValue(this)));
      showDateAndTimeOnEventElement.WriteTo(writer);
      eventsOrderModeElement.WriteTo(writer);
      groupingModeElement.WriteTo(writer);
    }
    #endregion Public methods
  }
}
