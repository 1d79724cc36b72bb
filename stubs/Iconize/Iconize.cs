// Plain stand-in for Plugin.Iconize and its Ionicons font module, which no registry serves for
// .NET 10: With registers a module; IconButton is a plain button. Only the members the app uses.
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Plugin.Iconize
{
    public interface IIconModule
    {
        string FontPath { get; }
    }

    public static class Iconize
    {
        private static readonly List<IIconModule> _Modules = new List<IIconModule>();

        public static IList<IIconModule> Modules
        {
            get { return _Modules; }
        }

        public static void With(IIconModule module)
        {
            if (!_Modules.Contains(module))
                _Modules.Add(module);
        }
    }
}

namespace Plugin.Iconize.Fonts
{
    public class IoniconsModule : IIconModule
    {
        public string FontPath
        {
            get { return "iconize-ionicons.ttf"; }
        }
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
