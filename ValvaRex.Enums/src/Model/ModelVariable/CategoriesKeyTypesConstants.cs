
namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Class that supports categories key types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class CategoriesKeyTypesConstants
    {
        /// <summary>
        /// Value and Description use the same strings as ListKeyTypesConstants.
        /// </summary>
        public const string Value = "VALUE";
        public const string Description = "DSC";
        public const string Classification = "CLASSIFICATION";
    }

}
