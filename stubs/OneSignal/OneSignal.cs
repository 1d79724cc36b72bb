// Plain stand-in for the OneSignal push SDK (Com.OneSignal, Com.OneSignal.Abstractions), which no
// registry serves for .NET 10 and whose service can't be reached here. It keeps what the app sets
// (app id, in-focus display, external user id) and sends nothing. Only the members the app calls.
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
        string AppId { get; }
        OSInFocusDisplayOption InFocusDisplayOption { get; }
        string ExternalUserId { get; }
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

        public string AppId { get; private set; }

        public OSInFocusDisplayOption InFocusDisplayOption { get; private set; } = OSInFocusDisplayOption.Notification;

        public string ExternalUserId { get; private set; }

        public Builder StartInit(string appId)
        {
            return new Builder(this, appId);
        }

        public void SetExternalUserId(string externalId)
        {
            ExternalUserId = externalId;
        }

        /// <summary>
        /// Collects the settings of one StartInit; EndInit applies them.
        /// </summary>
        public class Builder
        {
            private readonly OneSignal _Owner;
            private readonly string _AppId;
            private OSInFocusDisplayOption? _Display;

            internal Builder(OneSignal owner, string appId)
            {
                _Owner = owner;
                _AppId = appId;
            }

            public Builder InFocusDisplaying(OSInFocusDisplayOption display)
            {
                _Display = display;
                return this;
            }

            public void EndInit()
            {
                _Owner.AppId = _AppId;
                if (_Display.HasValue)
                    _Owner.InFocusDisplayOption = _Display.Value;
            }
        }
    }
}
