namespace ValvaRex.Enums.Business.UserCategoryFilter
{
    /// <summary>
    /// Constantes que denotam os tipo de condição para a filtragem de categorias de utilizadores
    /// em modelos aplicacionais.
    /// </summary>
    [JavascriptExport]
    [EnumGenerate]
    public class ConditionTypesConstants
    {
        /// <summary>
        /// NotIn holds a space, so the value cannot serve as an identifier.
        /// </summary>
        public const string In      = @"IN";
        public const string NotIn   = @"NOT IN";
    }
}
