/*
 * Holds one notification code, "REGISTRATIONAPP", marked for export and enum generation.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [JavascriptExport]
    [EnumGenerate]
    public class TNotificationConstants
    {
        public const string REGISTRATIONAPP = "REGISTRATIONAPP";
    }

}
