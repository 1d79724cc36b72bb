/*
 * Draws a count badge: a filled red circle in the top-right corner of its drawing area, with the
 * count centered on it in bold white text. SetCount formats the number, picks the text size and
 * decides whether anything is drawn, then invalidates so that Draw runs with the new state. Draw
 * returns early until a positive count has been set.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;

namespace ValvaRex.Controls
{
    public class BadgeDrawable : Drawable
    {
        private           float   mTextSize;
        private           Paint   mBadgePaint;
        private           Paint   mTextPaint;
        /// <summary>
        /// False until SetCount receives a value above zero, so a zero or negative count hides the
        /// badge entirely.
        /// </summary>
        private           bool    mWillDraw;
        public override int Opacity => 0;

        private Rect mTxtRect = new Rect();
        private string mCount = string.Empty;

        public BadgeDrawable(Context context)
        {
            mTextSize  = 13;

            mBadgePaint            = new Paint();
            mBadgePaint.Color      = Color.Red;
            mBadgePaint.AntiAlias  = true;
            mBadgePaint.SetStyle(Paint.Style.Fill);

            mTextPaint             = new TextPaint();
            mTextPaint.Color       = Color.White;
            mBadgePaint.SetStyle(Paint.Style.Fill);
            mTextPaint.SetTypeface(Typeface.DefaultBold);
            mTextPaint.TextSize    = GraphicUtility.ConvertDipToPixels(mTextSize);
            mTextPaint.AntiAlias   = true;
            mTextPaint.TextAlign   = Paint.Align.Center;
        }

        public override void Draw(Canvas canvas)
        {
            if(!mWillDraw)
            {
                return;
            }

            var bounds = Bounds;
            float width = bounds.Right - bounds.Left;
            float height = bounds.Bottom - bounds.Top;

            //Position the badge in the top-right quadrant of the icon.
            float radius = (((float)Math.Min(width, height) / 2) - 1) / 2;
            // Example: 48 by 48 bounds give radius ((24) - 1) / 2 = 11.5 and a center at (35.5,
            // 12.5), so the circle sits 1 pixel in from the top and right edges.
            float centerX = width - radius - 1;
            float centerY = radius + 1;

            //Draw badge circle.
            canvas.DrawCircle(centerX, centerY, radius, mBadgePaint);

            //Draw badge count text inside the circle.
            mTextPaint.GetTextBounds(mCount, 0, mCount.Length, mTxtRect);
            float textHeight = mTxtRect.Bottom - mTxtRect.Top;
            // Moving the baseline down by half the measured text height centers the glyphs
            // vertically on the circle; horizontal centering comes from Paint.Align.Center.
            float textY = centerY + (textHeight / 2f);
            canvas.DrawText(mCount, centerX, textY, mTextPaint);
        }

        public void SetCount(int count)
        {
            // Example: 150 becomes "150" at 9 dip, 1200 becomes "1k+" at 9 dip, and 42 stays at 13
            // dip.
            if(count >= 1000)
            {
                mCount = "1k+";
            }
            else
            {
                mCount = count.ToString();
            }

            //Text adjustment
            if(count > 99)
            {
                mTextSize = 9;
            }
            else
            {
                mTextSize = 13;
            }
            mTextPaint.TextSize = GraphicUtility.ConvertDipToPixels(mTextSize);

            mWillDraw = count > 0;
            InvalidateSelf();
        }

        public override void SetAlpha(int alpha) { }

        public override void SetColorFilter(ColorFilter cf) { }
    }
}
