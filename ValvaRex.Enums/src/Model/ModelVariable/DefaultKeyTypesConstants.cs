
namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Class that supports default key types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class DefaultKeyTypesConstants
    {
        /// <summary>
        /// "VALUE" matches the Value key in the list, GPS, image, sign and categories key sets.
        /// </summary>
        public const string Value = "VALUE";
    }
}
