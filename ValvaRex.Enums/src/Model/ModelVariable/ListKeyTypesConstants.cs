using System;

namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Class that supports dynamic list key types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class ListKeyTypesConstants
    {
        /// <summary>
        /// "DSC" is the stored key, while the member is named Description.
        /// </summary>
        public const string Value = "VALUE";
        public const string Description = "DSC";
        public const string Guid = "GUID";
    }
}
