/*
 * XML shapes for a visibility condition. The filter root has one group. Each group has an operator
 * attribute and may nest further groups, list variable names, and carry categories that tie a
 * variable name to a CategoryFilterGroup. Because groups contain groups, a condition can nest to
 * any depth.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using System.Linq.Expressions;

namespace ValvaRex.Enums.Model.ModelVariable.VisibleCondition
{
    [XmlRoot("filter", Namespace = "")]
    public class ConditionFormula
    {
        [XmlElement(ElementName = "group", Namespace = "")]
        public ConditionGroup Group { get; set; }

    }

    public class ConditionGroup
    {
        [XmlAttribute(AttributeName = "operator", Namespace = "")]
        public string Operator { get; set; }

        /// <summary>
        /// XmlElement on the list places repeated group elements directly inside their parent
        /// group.
        /// </summary>
        [XmlElement(ElementName = "group", Namespace = "")]
        public List<ConditionGroup> Groups { get; set; }

        [XmlElement(ElementName = "variable", Namespace = "")]
        public List<string> Variables { get; set; }

        [XmlElement(ElementName = "category", Namespace = "")]
        public List<CategoryDefinition> Categories { get; set; }
    }
    public class CategoryDefinition
    {
        [XmlAttribute(AttributeName = "varname", Namespace = "")]
        public string VariableName { get; set; }

        [XmlElement(ElementName = "CategoryFilterGroup", Namespace = "")]
        public CategoryFilterGroup CategoryFilterGroup { get; set; }
    }

   }
