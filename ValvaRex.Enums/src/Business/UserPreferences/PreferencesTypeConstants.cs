/*
 * Nine string codes for user-preference types, each spelled exactly as its member name, in upper
 * case with underscores. They are verbatim literals, but none holds a backslash or quote, so the @
 * prefix changes nothing.
 */
namespace ValvaRex.Enums.Business.UserPreferences
{
    [EnumGenerate]
    [JavascriptExport]
    public class PreferencesTypeConstants
    {
        public const string WIDGET = @"WIDGET";
        public const string TOUR = @"TOUR";
        public const string WEB_APP_MOBILE_INFO_LESS_FUNCS = @"WEB_APP_MOBILE_INFO_LESS_FUNCS";
        public const string AGENDA_VIEW_TYPE = @"AGENDA_VIEW_TYPE";
        public const string ASK_FOR_HELP = @"ASK_FOR_HELP";
        public const string INTRODUCTION_VIDEO = @"INTRODUCTION_VIDEO";
        public const string FIRST_LOGIN_DONE = @"FIRST_LOGIN_DONE";
        public const string DASHBOARD = @"DASHBOARD";
        public const string FIRST_INSTANCE_CREATION_ADVISE = @"FIRST_INSTANCE_CREATION_ADVISE";
    }
}
