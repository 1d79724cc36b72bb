/*
 * Holds one dotted action string for the notifications receiver, marked for enum generation.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Services.PushNotifications
{
    [EnumGenerate]
    public class NoitifcationsReceiverActions
    {
        public const string FrowardFromService = "com.ValvaRex.ValvaRex.FORWARD";
    }
}
