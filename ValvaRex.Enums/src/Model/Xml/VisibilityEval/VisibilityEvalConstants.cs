/*
 * String names for a visibility-evaluation structure, nested class by class: filter and group at
 * the top, then variable, category and operator under group, then category names. Values are lower
 * case except "CategoryFilterGroup", which must be matched as written.
 */
using System.Xml.Serialization;

namespace ValvaRex.Enums.Model.Xml.VisibilityEval
{
    public class VisibilityEvalConstants
    {
        public const string Filter = "filter";
        public const string Group = "group";

        public class GroupConstants
        {
            public const string Variable = "variable";
            public const string Category = "category";
            public const string Operator = "operator";

            public class GroupCategoryConstants
            {
                public const string VarName = "varname";
                public const string CategoryFilterGroup = "CategoryFilterGroup";
            }
        }
    }
}
