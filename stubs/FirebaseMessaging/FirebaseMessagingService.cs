// Plain stand-in for Firebase Cloud Messaging (Firebase.Messaging), which no registry serves for
// .NET 10 and whose service can't be reached here: the service base the app derives from and the
// message it receives. Nothing delivers messages on its own; a host or test calls
// OnMessageReceived. Only the members the app uses.
using System.Collections.Generic;
using Android.App;

namespace Firebase.Messaging
{
    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; private set; }
    }

    public abstract class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }
}
