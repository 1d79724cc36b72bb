// Plain stand-in for Xamarin.Controls.SignaturePad, which no registry serves for .NET 10: the
// pad view with its caption and clear label. Touches on the pad (the terminal's draw command)
// add the stroke's points; GetImage gives an image of the strokes' size, blank since this host's
// canvas draws nothing, and null for an empty pad. Only the members the app uses.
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
            Clickable = true;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            _Points.Add(new System.Drawing.PointF(e.GetX(), e.GetY()));
            return true;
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
            if (_Points.Count == 0)
                return null;
            float width = 0, height = 0;
            foreach (System.Drawing.PointF point in _Points)
            {
                width = System.Math.Max(width, point.X);
                height = System.Math.Max(height, point.Y);
            }
            return Bitmap.CreateBitmap((int)width + 10, (int)height + 10, Bitmap.Config.Argb8888);
        }
    }
}
