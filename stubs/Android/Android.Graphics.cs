// Stands in for the Android host: android.graphics. A Bitmap keeps its decoded image in
// SkiaSharp, so decoding, scaling and compressing really happen; drawing calls draw nothing.
using System;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;

namespace Android.Graphics {

	public struct Color {
		public Color (int argb)
		{
			A = (byte) (argb >> 24);
			R = (byte) (argb >> 16);
			G = (byte) (argb >> 8);
			B = (byte) argb;
		}

		public Color (byte r, byte g, byte b, byte a = 255)
		{
			A = a;
			R = r;
			G = g;
			B = b;
		}

		public byte A { get; set; }
		public byte R { get; set; }
		public byte G { get; set; }
		public byte B { get; set; }

		public int ToArgb () => (A << 24) | (R << 16) | (G << 8) | B;

		public static Color Argb (int alpha, int red, int green, int blue) => new Color ((byte) red, (byte) green, (byte) blue, (byte) alpha);

		// "#RRGGBB" or "#AARRGGBB", or a colour name Android knows.
		public static Color ParseColor (string colorString)
		{
			var s = colorString?.Trim () ?? throw new ArgumentException ("Unknown color");
			if (s.StartsWith ("#")) {
				var v = Convert.ToUInt32 (s.Substring (1), 16);
				if (s.Length == 7)
					v |= 0xff000000;
				else if (s.Length != 9)
					throw new ArgumentException ("Unknown color");
				return new Color ((int) v);
			}
			// Android also knows names such as cyan, magenta, lightgray and darkgray; this stub
			// throws for every name but these.
			return s.ToLowerInvariant () switch {
				"black" => Black,
				"white" => White,
				"red" => Red,
				"green" => Green,
				"blue" => Blue,
				"gray" or "grey" => Gray,
				"yellow" => Yellow,
				"transparent" => Transparent,
				_ => throw new ArgumentException ("Unknown color"),
			};
		}

		public static Color Black => new Color (unchecked ((int) 0xff000000));
		public static Color White => new Color (unchecked ((int) 0xffffffff));
		public static Color Red => new Color (unchecked ((int) 0xffff0000));
		public static Color Green => new Color (unchecked ((int) 0xff00ff00));
		public static Color Blue => new Color (unchecked ((int) 0xff0000ff));
		public static Color Gray => new Color (unchecked ((int) 0xff888888));
		public static Color Yellow => new Color (unchecked ((int) 0xffffff00));
		public static Color Transparent => new Color (0);

		public override string ToString () => "#" + ToArgb ().ToString ("X8");
	}

	public sealed class Bitmap : Java.Lang.Object {
		public enum Config {
			Argb8888 = 5,
			Rgb565 = 3,
		}

		public sealed class CompressFormat : Java.Lang.Object {
			public static readonly CompressFormat Jpeg = new CompressFormat (SKEncodedImageFormat.Jpeg);
			public static readonly CompressFormat Png = new CompressFormat (SKEncodedImageFormat.Png);

			internal readonly SKEncodedImageFormat Format;

			CompressFormat (SKEncodedImageFormat format)
			{
				Format = format;
			}
		}

		internal SKBitmap Image { get; private set; }

		internal Bitmap (SKBitmap image)
		{
			Image = image;
		}

		/// <summary>
		/// After Recycle this gives 0, while Android keeps giving the recycled bitmap's size.
		/// </summary>
		public int Width => Image?.Width ?? 0;
		public int Height => Image?.Height ?? 0;

		/// <summary>
		/// The config is ignored here; Android honours it.
		/// </summary>
		public static Bitmap CreateBitmap (int width, int height, Config config) => new Bitmap (new SKBitmap (width, height));

		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter) =>
			new Bitmap (src.Image.Resize (new SKImageInfo (dstWidth, dstHeight), new SKSamplingOptions (filter ? SKFilterMode.Linear : SKFilterMode.Nearest)));

		// Takes the given area of the source, transformed by the matrix (scale and rotation).
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
		{
			// The filter flag is ignored here, unlike Android, which uses it when the matrix
			// scales.
			using var area = new SKBitmap ();
			source.Image.ExtractSubset (area, new SKRectI (x, y, x + width, y + height));
			var map = m?.Value ?? SKMatrix.Identity;
			var bounds = map.MapRect (new SKRect (0, 0, width, height));
			var result = new SKBitmap ((int) Math.Round (bounds.Width), (int) Math.Round (bounds.Height));
			using (var canvas = new SKCanvas (result)) {
				canvas.Translate (-bounds.Left, -bounds.Top);
				canvas.Concat (in map);
				canvas.DrawBitmap (area, 0, 0);
			}
			return new Bitmap (result);
		}

		public bool Compress (CompressFormat format, int quality, Stream stream)
		{
			using var data = Image.Encode (format.Format, quality);
			if (data == null)
				return false;
			data.SaveTo (stream);
			return true;
		}

		public Task<bool> CompressAsync (CompressFormat format, int quality, Stream stream) => Task.Run (() => Compress (format, quality, stream));

		public void Recycle ()
		{
			Image?.Dispose ();
			Image = null;
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				Recycle ();
			base.Dispose (disposing);
		}
	}

	public sealed class Matrix : Java.Lang.Object {
		internal SKMatrix Value = SKMatrix.Identity;

		public bool PostScale (float sx, float sy)
		{
			Value = Value.PostConcat (SKMatrix.CreateScale (sx, sy));
			return true;
		}
	}

	public static class BitmapFactory {
		public class Options : Java.Lang.Object {
			public bool InJustDecodeBounds { get; set; }
			public bool InScaled { get; set; } = true;
			public int InSampleSize { get; set; } = 1;
			public Bitmap.Config InPreferredConfig { get; set; } = Bitmap.Config.Argb8888;
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
			public string OutMimeType { get; set; }
		}

		// With InJustDecodeBounds only the size is read; InSampleSize divides both sides.
		static Bitmap Decode (SKCodec codec, Options opts)
		{
			// Android sets OutWidth and OutHeight to -1 on a decoding error; this stub leaves them
			// unchanged.
			if (codec == null)
				return null;
			using (codec) {
				var info = codec.Info;
				if (opts != null) {
					opts.OutWidth = info.Width;
					opts.OutHeight = info.Height;
					opts.OutMimeType = "image/" + codec.EncodedFormat.ToString ().ToLowerInvariant ();
					if (opts.InJustDecodeBounds)
						return null;
				}
				var image = SKBitmap.Decode (codec);
				// A sample size divides exactly here, so 3 turns 300 pixels into 100, where
				// Android rounds 3 down to 2 and gives 150.
				int sample = Math.Max (1, opts?.InSampleSize ?? 1);
				if (sample > 1) {
					var scaled = image.Resize (new SKImageInfo (Math.Max (1, info.Width / sample), Math.Max (1, info.Height / sample)), new SKSamplingOptions (SKFilterMode.Linear));
					image.Dispose ();
					image = scaled;
				}
				if (opts != null) {
					opts.OutWidth = image.Width;
					opts.OutHeight = image.Height;
				}
				return new Bitmap (image);
			}
		}

		public static Bitmap DecodeByteArray (byte[] data, int offset, int length) => DecodeByteArray (data, offset, length, null);

		public static Bitmap DecodeByteArray (byte[] data, int offset, int length, Options opts) =>
			Decode (SKCodec.Create (new MemoryStream (data, offset, length)), opts);

		public static Task<Bitmap> DecodeByteArrayAsync (byte[] data, int offset, int length) => Task.Run (() => DecodeByteArray (data, offset, length));

		public static Task<Bitmap> DecodeByteArrayAsync (byte[] data, int offset, int length, Options opts) => Task.Run (() => DecodeByteArray (data, offset, length, opts));

		public static Bitmap DecodeStream (Stream stream) => Decode (SKCodec.Create (stream), null);

		public static Task<Bitmap> DecodeStreamAsync (Stream stream) => Task.Run (() => DecodeStream (stream));

	}

	public class Rect : Java.Lang.Object {
		public Rect ()
		{
		}

		public Rect (int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width () => Right - Left;
		public int Height () => Bottom - Top;
		public bool Contains (int x, int y) => Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom;

		public void Set (int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}

	public class ColorFilter : Java.Lang.Object {
	}

	public enum TypefaceStyle {
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	public class Typeface : Java.Lang.Object {
		Typeface (TypefaceStyle style)
		{
			Style = style;
		}

		public TypefaceStyle Style { get; }
		public static Typeface Default { get; } = new Typeface (TypefaceStyle.Normal);
		public static Typeface DefaultBold { get; } = new Typeface (TypefaceStyle.Bold);
	}

	[Flags]
	public enum PaintFlags {
		AntiAlias = 1,
		UnderlineText = 8,
		StrikeThruText = 16,
	}

	public class Paint : Java.Lang.Object {
		public sealed class Style : Java.Lang.Object {
			public static readonly Style Fill = new Style ();
		}

		public sealed class Align : Java.Lang.Object {
			public static readonly Align Left = new Align ();
			public static readonly Align Center = new Align ();
			public static readonly Align Right = new Align ();
		}

		public Color Color { get; set; } = Color.Black;
		public bool AntiAlias { get; set; }
		public float TextSize { get; set; } = 12;
		public Align TextAlign { get; set; } = Align.Left;
		public Typeface Typeface { get; private set; } = Typeface.Default;

		public void SetStyle (Style style)
		{
		}

		public Typeface SetTypeface (Typeface typeface) => Typeface = typeface;

		// Bounds of the text at this size: each character taken as half the size wide.
		public void GetTextBounds (string text, int start, int end, Rect bounds) =>
			bounds.Set (0, (int) -TextSize, (int) (TextSize * (end - start) / 2), 0);
	}

	// Nothing is drawn: there is no screen.
	public class Canvas : Java.Lang.Object {
		public Canvas ()
		{
		}

		public Canvas (Bitmap bitmap)
		{
		}

		public void DrawCircle (float cx, float cy, float radius, Paint paint)
		{
		}

		public void DrawText (string text, float x, float y, Paint paint)
		{
		}

	}
}

namespace Android.Text {
	public class TextPaint : Android.Graphics.Paint {
	}
}

namespace Android.Graphics.Drawables {
	public enum Opacity {
		Unknown = 0,
		Translucent = -3,
		Transparent = -2,
		Opaque = -1,
	}

	public abstract class Drawable : Java.Lang.Object {
		public Rect Bounds { get; private set; } = new Rect ();

		public abstract void Draw (Canvas canvas);
		public abstract void SetAlpha (int alpha);
		public abstract void SetColorFilter (ColorFilter colorFilter);
		public abstract int Opacity { get; }
		public virtual int IntrinsicWidth => -1;
		public virtual int IntrinsicHeight => -1;

		public virtual void SetBounds (int left, int top, int right, int bottom)
		{
			Bounds = new Rect (left, top, right, bottom);
			OnBoundsChange (Bounds);
		}

		protected virtual void OnBoundsChange (Rect bounds)
		{
		}

		public virtual void InvalidateSelf ()
		{
		}

		public virtual bool Mutate () => true;
	}

	public class ColorDrawable : Drawable {
		public ColorDrawable ()
		{
		}

		public ColorDrawable (Color color)
		{
			Color = color;
		}

		public Color Color { get; set; }
		public override void Draw (Canvas canvas) { }
		public override void SetAlpha (int alpha) { }
		public override void SetColorFilter (ColorFilter colorFilter) { }
		/// <summary>
		/// An alpha of 0 gives Translucent here, where Android's ColorDrawable gives Transparent;
		/// SetAlpha above is ignored, while Android scales the colour's alpha by it.
		/// </summary>
		public override int Opacity => Color.A == 255 ? (int) Drawables.Opacity.Opaque : (int) Drawables.Opacity.Translucent;
	}

	public class BitmapDrawable : Drawable {
		public BitmapDrawable ()
		{
		}

		/// <summary>
		/// The resources are ignored and IntrinsicWidth and IntrinsicHeight stay -1, while Android
		/// gives the bitmap's size scaled for the density.
		/// </summary>
		public BitmapDrawable (Android.Content.Res.Resources res, Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; }
		public override void Draw (Canvas canvas) { }
		public override void SetAlpha (int alpha) { }
		public override void SetColorFilter (ColorFilter colorFilter) { }
		public override int Opacity => (int) Drawables.Opacity.Translucent;
	}

	public class LayerDrawable : Drawable {
		readonly System.Collections.Generic.Dictionary<int, Drawable> layers = new System.Collections.Generic.Dictionary<int, Drawable> ();

		/// <summary>
		/// The given layers are dropped, so only ids set by SetDrawableByLayerId are found; it
		/// always adds and gives true, while Android gives false for an unknown id.
		/// </summary>
		public LayerDrawable (Drawable[] layers)
		{
		}

		public bool SetDrawableByLayerId (int id, Drawable drawable)
		{
			layers [id] = drawable;
			return true;
		}

		public Drawable FindDrawableByLayerId (int id) => layers.TryGetValue (id, out var d) ? d : null;

		public override void Draw (Canvas canvas) { }
		public override void SetAlpha (int alpha) { }
		public override void SetColorFilter (ColorFilter colorFilter) { }
		public override int Opacity => (int) Drawables.Opacity.Translucent;
	}
}
