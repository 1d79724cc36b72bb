using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.Model
{
    /// <summary>
    /// These strings must match the wire names of the ValvaRexRequirement members; nothing here
    /// enforces that, so a new enum member needs a constant added by hand.
    /// </summary>
    [EnumGenerate]
	[JavascriptExport]
    public static class ValvaRexRequirementConstants
    {
        public const string VERSION_0 = "VERSION_0";
        public const string VERSION_1 = "VERSION_1";
        public const string VERSION_2 = "VERSION_2";
        public const string VERSION_3 = "VERSION_3";
        public const string VERSION_4 = "VERSION_4";
        public const string VERSION_5 = "VERSION_5";
        public const string VERSION_6 = "VERSION_6";
        public const string VERSION_7 = "VERSION_7";
        public const string VERSION_8 = "VERSION_8";
        public const string VERSION_9 = "VERSION_9";
    }
}
