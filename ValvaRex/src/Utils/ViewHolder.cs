/*
 * Static helper that returns the view with the given id, typed to any View subclass, from the
 * given view.
 */
using Android.Views;
using Java.Lang;

namespace ValvaRex.Utils
{
    public class ViewHolder : Object
    {
        public static T Get<T>(View view, int id) where T : View
        {
            return view.FindViewById<T>(id);
        }
    }
}
