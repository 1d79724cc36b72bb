
namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Class that supports image key types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class ImageKeyTypesConstants
    {
        /// <summary>
        /// This class has the same values as SignKeyTypesConstants.
        /// </summary>
        public const string Value = "VALUE";
        public const string Hash = "HASH";
    }
}
