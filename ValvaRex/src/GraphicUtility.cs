/*
 * Converts between dip and pixel values, and reads screen size and density from the application
 * context's display metrics.
 */
using Android.App;
using Android.Util;

namespace ValvaRex
{
	/// <summary>
	/// Graphic utility. Manipulate screen in pixel or dip.
	/// </summary>
	public class GraphicUtility
	{
        public GraphicUtility()
        {
        }
        
        public static int ConvertDipToPixels(float dips)
		{
			// Adding 0.5 before the cast rounds to the nearest pixel: 2 dips at density 2.75 give
			// 5.5 + 0.5, so 6 px.
			return (int)(dips * Application.Context.Resources.DisplayMetrics.Density + 0.5f);
		}

		public static int ConvertDipToPixelsTruncated(float dips)
		{
			// ApplyDimension multiplies by the density and the cast truncates, so the same 2 dips
			// at 2.75 give 5 px.
			return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dips, Application.Context.Resources.DisplayMetrics);
		}

		public static float ConvertPixelsToDip(float px)
		{
			return px / Application.Context.Resources.DisplayMetrics.Density;   
		}

		public static void GetNumberOfPixels(out int widthm, out int heightm)
		{
			heightm = Application.Context.Resources.DisplayMetrics.HeightPixels;
			widthm = Application.Context.Resources.DisplayMetrics.WidthPixels;
		}

		public static int GetHeightPx()
		{
			return Application.Context.Resources.DisplayMetrics.HeightPixels;
		}

		public static int GetWidthPx()
		{
			return Application.Context.Resources.DisplayMetrics.WidthPixels;
		}

		public static float GetDensity() 
		{
			return Application.Context.Resources.DisplayMetrics.Density;
		}
	}
}
