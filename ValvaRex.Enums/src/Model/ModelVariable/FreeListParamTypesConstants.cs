/*
 * Defines the single FREE_LIST parameter-type code, matching ParamTypesConstants.FreeList.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    [JavascriptExport]
    [EnumGenerate]
    public class FreeListParamTypesConstants
    {
        public const string FreeList = "FREE_LIST";
    }
}
