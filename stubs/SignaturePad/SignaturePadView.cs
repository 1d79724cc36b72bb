// Plain stand-in for Xamarin.Controls.SignaturePad, which no registry serves for .NET 10: the
// pad view with its caption and clear label. Points are added by touch only, which this host
// has none of, so the pad stays empty and GetImage returns null for it. Only the members the
// app uses.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Xamarin.Controls
{
    public class SignaturePadView : RelativeLayout
    {
        private readonly List<System.Drawing.PointF> _Points = new List<System.Drawing.PointF>();

        public SignaturePadView(Context context) : base(context)
        {
            Initialize(context);
        }

        public SignaturePadView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        private void Initialize(Context context)
        {
            Caption = new TextView(context);
            ClearLabel = new TextView(context);
            AddView(Caption);
            AddView(ClearLabel);
            ClearLabel.Click += (s, e) => Clear();
        }

        public Color StrokeColor { get; set; }

        public TextView Caption { get; private set; }

        public TextView ClearLabel { get; private set; }

        public System.Drawing.PointF[] Points
        {
            get { return _Points.ToArray(); }
        }

        public void Clear()
        {
            _Points.Clear();
        }

        public Bitmap GetImage(bool shouldCrop = true, bool keepAspectRatio = true)
        {
            return null;
        }
    }
}
