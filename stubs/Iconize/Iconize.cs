// Plain stand-in for Plugin.Iconize and its Ionicons font module, which no registry serves for
// .NET 10: With takes a module and draws nothing; IconButton is a plain button. Only the members
// the app uses.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Plugin.Iconize
{
    public interface IIconModule
    {
    }

    public static class Iconize
    {
        public static void With(IIconModule module)
        {
        }
    }
}

namespace Plugin.Iconize.Fonts
{
    public class IoniconsModule : IIconModule
    {
    }
}

namespace Plugin.Iconize.Android.Controls
{
    public class IconButton : global::Android.Widget.Button
    {
        public IconButton(Context context) : base(context)
        {
        }

        public IconButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
