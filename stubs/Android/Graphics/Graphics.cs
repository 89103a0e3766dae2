// Stand-in for android.graphics of Mono.Android: colours, geometry, paints, typefaces and bitmaps
// as values the code can build and read back. The headless device has no screen, so a canvas
// draws nothing; a bitmap keeps its pixels in a SkiaSharp bitmap, which decodes, transforms and
// encodes them, a typeface the font it was made from.
using System;
using System.IO;
using Android.Runtime;
using SkiaSharp;

namespace Android.Graphics
{
	/// <summary>An ARGB colour, as Xamarin exposes android.graphics.Color.</summary>
	public struct Color
	{
		readonly int argb;

		public Color (int argb)
		{
			this.argb = argb;
		}

		public Color (byte r, byte g, byte b, byte a)
		{
			argb = (a << 24) | (r << 16) | (g << 8) | b;
		}

		public byte A => (byte) (argb >> 24);

		public byte R => (byte) (argb >> 16);

		public byte G => (byte) (argb >> 8);

		public byte B => (byte) argb;

		public int ToArgb () => argb;

		public static Color Transparent => new Color (0);

		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));

		public static Color Black => new Color (unchecked ((int) 0xFF000000));

		public static implicit operator int (Color color) => color.argb;

		public override string ToString () => $"#{(uint) argb:X8}";
	}

	[Flags]
	public enum PaintFlags
	{
		AntiAlias = 1,
		UnderlineText = 8,
	}

	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	public enum Format
	{
		Unknown = 0,
		Jpeg = 256,
		Nv21 = 17,
	}

	[Register ("android/graphics/Point", DoNotGenerateAcw = true)]
	public partial class Point : Java.Lang.Object
	{
		public Point (int x, int y)
		{
			X = x;
			Y = y;
		}

		protected Point (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public int X { get; set; }

		public int Y { get; set; }
	}

	[Register ("android/graphics/PointF", DoNotGenerateAcw = true)]
	public partial class PointF : Java.Lang.Object
	{
		public PointF (float x, float y)
		{
			X = x;
			Y = y;
		}

		protected PointF (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public float X { get; set; }

		public float Y { get; set; }
	}

	[Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
	public sealed partial class Rect : Java.Lang.Object
	{
		public Rect ()
		{
		}

		public Rect (int left, int top, int right, int bottom)
		{
			Set (left, top, right, bottom);
		}

		internal Rect (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public int Left { get; set; }

		public int Top { get; set; }

		public int Right { get; set; }

		public int Bottom { get; set; }

		public int Width () => Right - Left;

		public int Height () => Bottom - Top;

		public void Set (int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}

	[Register ("android/graphics/RectF", DoNotGenerateAcw = true)]
	public partial class RectF : Java.Lang.Object
	{
		public RectF (float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		protected RectF (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public float Left { get; set; }

		public float Top { get; set; }

		public float Right { get; set; }

		public float Bottom { get; set; }
	}

	/// <summary>A 3x3 transform, kept as the scale, rotation and translation set on it.</summary>
	[Register ("android/graphics/Matrix", DoNotGenerateAcw = true)]
	public partial class Matrix : Java.Lang.Object
	{
		public Matrix ()
		{
		}

		protected Matrix (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		internal System.Numerics.Matrix3x2 Value { get; private set; } = System.Numerics.Matrix3x2.Identity;

		public void SetScale (float sx, float sy) => Value = System.Numerics.Matrix3x2.CreateScale (sx, sy);

		public bool PostScale (float sx, float sy)
		{
			Value *= System.Numerics.Matrix3x2.CreateScale (sx, sy);
			return true;
		}

		public bool PostScale (float sx, float sy, float px, float py)
		{
			Value *= System.Numerics.Matrix3x2.CreateScale (sx, sy, new System.Numerics.Vector2 (px, py));
			return true;
		}

		public bool PostRotate (float degrees)
		{
			Value *= System.Numerics.Matrix3x2.CreateRotation ((float) (degrees * Math.PI / 180));
			return true;
		}

		public bool PostTranslate (float dx, float dy)
		{
			Value *= System.Numerics.Matrix3x2.CreateTranslation (dx, dy);
			return true;
		}
	}

	[Register ("android/graphics/ColorFilter", DoNotGenerateAcw = true)]
	public partial class ColorFilter : Java.Lang.Object
	{
		public ColorFilter ()
		{
		}

		protected ColorFilter (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Register ("android/graphics/PorterDuffColorFilter", DoNotGenerateAcw = true)]
	public partial class PorterDuffColorFilter : ColorFilter
	{
		public PorterDuffColorFilter (Color color, PorterDuff.Mode mode)
		{
			Color = color;
			Mode = mode;
		}

		public Color Color { get; }

		public PorterDuff.Mode Mode { get; }
	}

	[Register ("android/graphics/PorterDuff", DoNotGenerateAcw = true)]
	public partial class PorterDuff : Java.Lang.Object
	{
		[Register ("android/graphics/PorterDuff$Mode", DoNotGenerateAcw = true)]
		public sealed partial class Mode : Java.Lang.Enum
		{
			public static readonly Mode SrcAtop = new Mode ();
			public static readonly Mode SrcIn = new Mode ();

			Mode ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}
	}

	[Register ("android/graphics/Shader", DoNotGenerateAcw = true)]
	public partial class Shader : Java.Lang.Object
	{
		public Shader ()
		{
		}

		protected Shader (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Matrix LocalMatrix { get; private set; }

		public void SetLocalMatrix (Matrix localM) => LocalMatrix = localM;

		[Register ("android/graphics/Shader$TileMode", DoNotGenerateAcw = true)]
		public sealed partial class TileMode : Java.Lang.Enum
		{
			public static readonly TileMode Clamp = new TileMode ();

			TileMode ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}
	}

	[Register ("android/graphics/BitmapShader", DoNotGenerateAcw = true)]
	public partial class BitmapShader : Shader
	{
		/// <summary>
		/// The tile modes are dropped; Android keeps them for drawing.
		/// </summary>
		public BitmapShader (Bitmap bitmap, TileMode tileX, TileMode tileY)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; }
	}

	[Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
	public partial class Paint : Java.Lang.Object
	{
		public Paint ()
		{
		}

		protected Paint (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Color Color { get; set; } = Color.Black;

		public int Alpha {
			get => Color.A;
			set => Color = new Color (Color.R, Color.G, Color.B, (byte) value);
		}

		public float StrokeWidth { get; set; }

		public bool AntiAlias { get; set; }

		public Style PaintStyle { get; private set; } = Style.Fill;

		public ColorFilter ColorFilter { get; private set; }

		public Shader Shader { get; private set; }

		public void SetStyle (Style style) => PaintStyle = style;

		public ColorFilter SetColorFilter (ColorFilter filter) => ColorFilter = filter;

		public Shader SetShader (Shader shader) => Shader = shader;

		[Register ("android/graphics/Paint$Style", DoNotGenerateAcw = true)]
		public sealed partial class Style : Java.Lang.Enum
		{
			public static readonly Style Fill = new Style ();
			public static readonly Style Stroke = new Style ();

			Style ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}
	}

	/// <summary>A canvas over a bitmap; with no screen behind it, drawing leaves the bitmap as it is.</summary>
	[Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
	public partial class Canvas : Java.Lang.Object
	{
		/// <summary>
		/// Any bitmap is accepted. Android throws when the bitmap is immutable, as a decoded one
		/// is.
		/// </summary>
		public Canvas (Bitmap bitmap)
		{
			Width = bitmap.Width;
			Height = bitmap.Height;
		}

		protected Canvas (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public int Width { get; }

		public int Height { get; }

		public void DrawLine (float startX, float startY, float stopX, float stopY, Paint paint)
		{
		}

		public void DrawRoundRect (RectF rect, float rx, float ry, Paint paint)
		{
		}
	}

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed partial class Bitmap : Java.Lang.Object
	{
		internal Bitmap (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		internal Bitmap (SKBitmap pixels, Config config)
		{
			Pixels = pixels;
			BitmapConfig = config;
		}

		SKBitmap Pixels { get; }

		public int Width => Pixels.Width;

		public int Height => Pixels.Height;

		Config BitmapConfig { get; }

		public static Bitmap CreateBitmap (int width, int height, Config config)
		{
			if (width <= 0 || height <= 0)
				throw new ArgumentException ("width and height must be > 0");
			return new Bitmap (new SKBitmap (width, height), config);
		}

		/// <summary>The source's area drawn through the matrix, its bounds moved to the origin as on Android.</summary>
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
		{
			// This differs from Android in three ways. It does not check that the area lies inside
			// the source, where Android throws IllegalArgumentException. It ignores filter. It
			// makes a new bitmap even where Android returns the immutable source itself, which
			// Android does for a whole-bitmap area with no matrix or an identity matrix.
			var v = m?.Value ?? System.Numerics.Matrix3x2.Identity;
			var matrix = new SKMatrix (v.M11, v.M21, v.M31, v.M12, v.M22, v.M32, 0, 0, 1);
			var bounds = matrix.MapRect (SKRect.Create (width, height));
			var pixels = new SKBitmap ((int) Math.Round (bounds.Width), (int) Math.Round (bounds.Height));
			using (var canvas = new SKCanvas (pixels)) {
				canvas.Translate (-bounds.Left, -bounds.Top);
				canvas.Concat (ref matrix);
				canvas.DrawBitmap (source.Pixels, SKRect.Create (x, y, width, height), SKRect.Create (width, height));
			}
			return new Bitmap (pixels, source.BitmapConfig);
		}

		/// <summary>
		/// Quality goes to SkiaSharp unchecked; Android throws IllegalArgumentException when it is
		/// outside 0 to 100.
		/// </summary>
		public bool Compress (CompressFormat format, int quality, Stream stream) => Pixels.Encode (stream, format.Format, quality);

		[Register ("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
		public sealed partial class Config : Java.Lang.Enum
		{
			public static readonly Config Argb8888 = new Config ();

			Config ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}

		[Register ("android/graphics/Bitmap$CompressFormat", DoNotGenerateAcw = true)]
		public sealed partial class CompressFormat : Java.Lang.Enum
		{
			public static readonly CompressFormat Jpeg = new CompressFormat (SKEncodedImageFormat.Jpeg);

			CompressFormat (SKEncodedImageFormat format)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				Format = format;
			}

			internal SKEncodedImageFormat Format { get; }
		}
	}

	[Register ("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
	public partial class BitmapFactory : Java.Lang.Object
	{
		/// <summary>The file's image, decoded by SkiaSharp; null where it is none it decodes.</summary>
		public static Bitmap DecodeFile (string pathName)
		{
			var pixels = SKBitmap.Decode (pathName);
			return pixels == null ? null : new Bitmap (pixels, Bitmap.Config.Argb8888);
		}
	}

	/// <summary>A font face, loaded from a font file.</summary>
	[Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public partial class Typeface : Java.Lang.Object
	{
		internal Typeface (string path)
		{
			Path = path;
		}

		protected Typeface (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		internal string Path { get; }

		/// <summary>
		/// Default has no font path behind it, whereas Android's Typeface.DEFAULT is the system's
		/// default font.
		/// </summary>
		public static Typeface Default { get; } = new Typeface ((string) null);
	}
}
