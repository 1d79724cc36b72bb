/*
 * Eight string codes for web tour types, each equal to its member name. Seven begin with
 * MODEL_FIRST_, so a prefix test on that string matches them all but not
 * INFORM_USER_OF_MODEL_CREATION_TOUR.
 */
namespace ValvaRex.Enums.Business.WebTours
{
    [EnumGenerate]
    [JavascriptExport]
    public class TourTypeConstants
    {
        public const string INFORM_USER_OF_MODEL_CREATION_TOUR  = @"INFORM_USER_OF_MODEL_CREATION_TOUR";
        public const string MODEL_FIRST_CREATION                = @"MODEL_FIRST_CREATION";
        public const string MODEL_FIRST_EDIT                    = @"MODEL_FIRST_EDIT";
        public const string MODEL_FIRST_VISIBILITY               = @"MODEL_FIRST_VISIBILITY";
        public const string MODEL_FIRST_PUBLISH                 = @"MODEL_FIRST_PUBLISH";
        public const string MODEL_FIRST_WAIT_FOR_INSTANCE       = @"MODEL_FIRST_WAIT_FOR_INSTANCE";
        public const string MODEL_FIRST_REPORT                  = @"MODEL_FIRST_REPORT";
        public const string MODEL_FIRST_END                     = @"MODEL_FIRST_END";
    }
}
