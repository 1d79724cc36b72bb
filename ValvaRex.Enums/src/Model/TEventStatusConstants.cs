/*
 * Event status codes whose values equal their member names. Unlike most neighbouring classes, this
 * one carries only JavascriptExport and not EnumGenerate.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [JavascriptExport]
    public class TEventStatusConstants
    {
        public const string DRAFT = "DRAFT";
        public const string CONFIRMED = "CONFIRMED";
        public const string STARTED = "STARTED";
        public const string DONE = "DONE";
        public const string HOLIDAY = "HOLIDAY";
        public const string INVALID = "INVALID";
        public const string ABORTED = "ABORTED";
    }
}
