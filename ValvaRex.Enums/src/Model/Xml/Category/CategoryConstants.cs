/*
 * Names and values for the category XML. The outer constants are node and attribute names. The
 * nested classes hold the allowed values for Type, Condition, Mode, VarType and the category type.
 * Values are lower case except the outer names, so matching must keep the exact spelling.
 */
using System.Xml.Serialization;
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.Xml.Category
{
    [JavascriptExport]
    public class CategoryConstants
    {
        public const string Type = "Type";
        public const string Condition = "Condition";
        public const string Mode = "Mode";
        public const string VarType = "VarType";
        public const string ValueType = "ValueType";
        public const string Column = "Column";
        public const string Value = "Value";
        public const string Categories = "Categories";
        public const string Class = "Class";
        public const string Variable = "Variable";
        /// <summary>
        /// This is the only value with a leading "@", and the "@" is part of the string to match.
        /// </summary>
        public const string User = "@user";
        /// <summary>
        /// CategoryType has the same text as Type, "Type", so both members read the same attribute
        /// name.
        /// </summary>
        public const string CategoryType = "Type";

        /// <summary>
        /// Node kinds: var, cat, clas and formula, plus or and and, which combine other nodes. Note
        /// that "clas" has one s.
        /// </summary>
        public class TypeConstants
        {
            public const string VAR = "var";
            public const string CAT = "cat";
            public const string CLAS = "clas";
            public const string FORMULA = "formula";
            public const string OR = "or";
            public const string AND = "and";
        }

        /// <summary>
        /// Operator text used verbatim in conditions, mixing words such as "not in" with symbols
        /// such as "&lt;&gt;". The spaces inside the multi-word values are part of the match.
        /// </summary>
        [JavascriptExport]
        public class ConditionConstants
        {
            public const string IN = "in";
            public const string NOT_IN = "not in";
            public const string IS_NULL = "is null";
            public const string IS_NOT_NULL = "is not null";
            public const string EQUAL = "=";
            public const string GREATER = ">";
            public const string MINOR = "<";
            public const string GREATER_OR_EQUAL = ">=";
            public const string MINOR_OR_EQUAL = "<=";
            public const string LIKE = "like";
            public const string NOT_LIKE = "not like";
            public const string DIFFERENT = "<>";
            /// <summary>
            /// IS_TRUE and IS_FALSE already include the compared value 1 or 0 after "=".
            /// </summary>
            public const string IS_TRUE = "= 1";
            public const string IS_FALSE = "= 0";
        }

        /// <summary>
        /// Tells whether a condition value is given as plain text or taken from a variable.
        /// </summary>
        public class ModeConstants
        {
            public const string PLAIN = "plain";
            public const string VARIABLE = "variable";
        }

        public class VarTypeConstants
        {
            public const string USER = "user";
            public const string PRODUCT = "product";
            public const string CUSTOMER = "customer";
            public const string LISTITEM = "listitem";
        }

        /// <summary>
        /// Like ConditionConstants, this nested class carries its own JavascriptExport attribute.
        /// The other nested classes do not.
        /// </summary>
        [JavascriptExport]
        public class CategoryTypeConstants
        {
            public const string Value = "value";
            public const string Var = "var";
        }
    }
}
