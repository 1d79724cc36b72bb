namespace ValvaRex.Enums.Business.CategoryFilter
{
    /// <summary>
    /// Constantes que denotam os tipo de condição para a filtragem de categorias 
    /// em modelos aplicacionais.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class ConditionTypesConstants
    {
        /// <summary>
        /// Same values as the user-category filter, kept as a separate class.
        /// </summary>
        public const string In      = @"IN";
        public const string NotIn   = @"NOT IN";
    }
}
