// Plain stand-in for the Mobile Center SDK (Microsoft.Azure.Mobile) and its crash-report service
// (Microsoft.Azure.Mobile.Crashes), which no registry serves for .NET 10 and whose server can't be
// reached here. Nothing is sent. Only the members the app calls.
using System;

namespace Microsoft.Azure.Mobile
{
    public static class MobileCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}

namespace Microsoft.Azure.Mobile.Crashes
{
    /// <summary>
    /// The crash-report service, named in MobileCenter.Start.
    /// </summary>
    public class Crashes
    {
    }
}
