// Plain stand-in for Refractored.Controls.CircleImageView, which no registry serves for .NET 10:
// an ImageView (the round clipping is drawing only). Only the members the app uses.
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Refractored.Controls
{
    public class CircleImageView : ImageView
    {
        public CircleImageView(Context context) : base(context)
        {
        }

        public CircleImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
