/*
 * Push notification kinds: "AGENDA" or "MESSAGE", stored in upper case.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Services.PushNotifications
{
    [EnumGenerate]
    public class NotificationTypesConstants
    {
        public const string Agenda = "AGENDA";
        public const string Message = "MESSAGE";

    }
}
