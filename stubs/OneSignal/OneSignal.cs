// Plain stand-in for the OneSignal push SDK (Com.OneSignal, Com.OneSignal.Abstractions), which no
// registry serves for .NET 10 and whose service can't be reached here. It sends nothing. Only the
// members the app calls.
namespace Com.OneSignal.Abstractions
{
    public enum OSInFocusDisplayOption
    {
        None,
        InAppAlert,
        Notification
    }

    public interface IOneSignal
    {
        OneSignal.Builder StartInit(string appId);
        void SetExternalUserId(string externalId);
    }
}

namespace Com.OneSignal
{
    using Com.OneSignal.Abstractions;

    public class OneSignal : IOneSignal
    {
        private static readonly OneSignal _Current = new OneSignal();

        public static IOneSignal Current
        {
            get { return _Current; }
        }

        public Builder StartInit(string appId)
        {
            return new Builder();
        }

        public void SetExternalUserId(string externalId)
        {
        }

        /// <summary>
        /// The settings of one StartInit, ended by EndInit.
        /// </summary>
        public class Builder
        {
            internal Builder()
            {
            }

            public Builder InFocusDisplaying(OSInFocusDisplayOption display)
            {
                return this;
            }

            public void EndInit()
            {
            }
        }
    }
}
