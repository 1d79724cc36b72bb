// Plain stand-in for Plugin.CurrentActivity, which no registry serves for .NET 10: remembers the
// activity handed to Init. Only the members the app calls.
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        private static readonly ICurrentActivity _Current = new CurrentActivityImplementation();

        public static ICurrentActivity Current
        {
            get { return _Current; }
        }

        private class CurrentActivityImplementation : ICurrentActivity
        {
            public Activity Activity { get; set; }

            public void Init(Activity activity, Bundle bundle)
            {
                Activity = activity;
            }
        }
    }
}
