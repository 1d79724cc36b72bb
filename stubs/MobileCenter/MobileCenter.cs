// Plain stand-in for the Mobile Center SDK (Microsoft.Azure.Mobile) and its crash-report service
// (Microsoft.Azure.Mobile.Crashes), which no registry serves for .NET 10 and whose server can't be
// reached here. Start records the services asked for; nothing is sent. Only the members the app calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Azure.Mobile
{
    public static class MobileCenter
    {
        private static readonly List<Type> _Started = new List<Type>();

        public static bool Configured { get; private set; }

        public static IReadOnlyList<Type> StartedServices
        {
            get { return _Started; }
        }

        public static void Start(string appSecret, params Type[] services)
        {
            Configured = !string.IsNullOrEmpty(appSecret);
            foreach (Type t in services)
            {
                if (!_Started.Contains(t))
                    _Started.Add(t);
            }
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
