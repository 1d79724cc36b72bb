namespace ValvaRex.Enums.Model.ModelVariable
{

    /// <summary>
    /// Class that supports sign key types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class SignKeyTypesConstants
    {
        /// <summary>
        /// This class has the same values as ImageKeyTypesConstants.
        /// </summary>
        public const string Value = "VALUE";
        public const string Hash = "HASH";
    }
}
