/*
 * Data-contract shapes for a versioned list of formula definitions; each entry pairs a method name
 * and value type with an implementation string and an optional formula type.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.Formula.Enums;

namespace ValvaRex.Enums.Model.Formula
{
    [DataContract]
    public class FormulaDefinitions
    {
        [DataMember(Name = "version")]
        public string Version { get; set; }
        /// <summary>
        /// DataMember names are the serialized keys, so renaming a property leaves the serialized
        /// form unchanged.
        /// </summary>
        [DataMember(Name = "events")]
        public List<FormulaDefinition> Events { get; set; }
    }

    [DataContract]
    public class FormulaDefinition
    {
        [DataMember(Name = "valueType")]
        public ImplementationTypes ValueType { get; set; }
        /// <summary>
        /// FormulaType is nullable, so a definition without it deserializes as null.
        /// </summary>
        [DataMember(Name = "formulaType")]
        public FormulaTypeValues? FormulaType { get; set; }
        [DataMember(Name = "methodName")]
        public Names MethodName { get; set; }
        [DataMember(Name = "implementation")]
        public string Implementation { get; set; }
    }
}
