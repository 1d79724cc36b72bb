/*
 * XML shapes for category filters. A CategoryFilterGroup carries a version attribute and repeated
 * CategoryFilter elements. Each filter holds string fields such as Type, Condition, Variable and
 * Value, plus a list of Category entries. Numeric-looking fields such as VarType, ValueType,
 * Column and Class are kept as strings, with no parsing here.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;

namespace ValvaRex.Enums.Model.ModelVariable.CategoryFilter
{
    public class CategoryFilterGroup
    {
        [XmlAttribute("version")]
        public int Version { get; set; }

        /// <summary>
        /// XmlElement on a list puts each CategoryFilter element directly inside the group, with no
        /// wrapping container element.
        /// </summary>
        [XmlElement(ElementName = "CategoryFilter", Namespace = "")]
        public List<CategoryFilter> CategoryFilters { get; set; }
    }

    public class CategoryFilter
    {

        // <Type>filter</Type>
        [XmlElement(ElementName = "Type", Namespace = "")]
        public string Type { get; set; }
        // <Condition>any</Condition>
        [XmlElement(ElementName = "Condition", Namespace = "")]
        public string Condition { get; set; }
        // <Variable>sys.currentStep</Variable>
        [XmlElement(ElementName = "Variable", Namespace = "")]
        public string Variable { get; set; }
        // <Value>cmp003</Value>
        [XmlElement(ElementName = "Value", Namespace = "")]
        public string Value { get; set; }
        // <Mode>BOTH</Mode>
        [XmlElement(ElementName = "Mode", Namespace = "")]
        public string Mode { get; set; }
        // <VarType>2</VarType>
        [XmlElement(ElementName = "VarType", Namespace = "")]
        public string VarType { get; set; }
        // <ValueType>1</ValueType>
        [XmlElement(ElementName = "ValueType", Namespace = "")]
        public string ValueType { get; set; }
        // <Column>0</Column>
        [XmlElement(ElementName = "Column", Namespace = "")]
        public string Column { get; set; }
        // <Class>0</Class>
        [XmlElement(ElementName = "Class", Namespace = "")]
        public string Class { get; set; }
        /// <summary>
        /// With XmlArrayItem and no XmlArray, the list is written as a wrapper element named
        /// Categories that holds Category items.
        /// </summary>
        [XmlArrayItem("Category")]
        public List<Category> Categories { get; set; }
    }

    public class Category
    {
        //<Category Type="map">cmp003</Category>
        [XmlText]
        public string Text { get; set; }
        /// <summary>
        /// Category is mixed content: the element's inner text maps to Text, and its Type attribute
        /// maps to Type.
        /// </summary>
        [XmlAttribute(AttributeName = "Type", Namespace = "")]
        public string Type { get; set; }
    }
}
