/*
 * SQL-style operator text for variable filter conditions. The two null tests and IsTrue and
 * IsFalse already hold their whole right-hand side, while the comparison and like operators need a
 * value written after them.
 */
namespace ValvaRex.Enums.Business.VariableFilter
{
    [JavascriptExport]
    [EnumGenerate]
    public class ConditionTypesConstants
    {
        public const string IsNull              = @"IS NULL";
        public const string IsNotNull           = @"IS NOT NULL";
        public const string IsGreater           = @">";
        public const string IsGreaterOrEqual    = @">=";
        public const string IsLower             = @"<";
        public const string IsLowerOrEqual      = @"<=";
        public const string IsEqual             = @"=";
        public const string IsNotEqual          = @"<>";
        public const string IsTrue              = @"= 1";
        public const string IsFalse             = @"= 0";
        /// <summary>
        /// These two are lower case, unlike every other value here.
        /// </summary>
        public const string Like                = "like";
        public const string NotLike             = "not like";
    }
}
