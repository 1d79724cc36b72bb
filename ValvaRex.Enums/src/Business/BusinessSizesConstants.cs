/*
 * Holds two business-size string codes: SMALL and LARGE.
 */
namespace ValvaRex.Enums.Business
{
    [EnumGenerate]
    public class  BusinessSizesConstants
    {
        public const string Small = "SMALL";
        public const string Large = "LARGE";
    }
}
