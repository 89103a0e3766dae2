// Stand-in for android.graphics.drawables of Mono.Android: drawables keep what is set on them
// (colours, bounds, tints, layers); with no screen, drawing them leaves the canvas as it is.
using System;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract partial class Drawable : Java.Lang.Object
	{
		protected Drawable ()
		{
		}

		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Rect Bounds { get; } = new Rect ();

		public virtual int IntrinsicWidth => -1;

		public virtual int IntrinsicHeight => -1;

		public abstract int Opacity { get; }

		internal ColorStateList TintList { get; set; }

		public void SetBounds (int left, int top, int right, int bottom) => Bounds.Set (left, top, right, bottom);

		public abstract void Draw (Canvas canvas);

		public abstract void SetAlpha (int alpha);

		public abstract void SetColorFilter (ColorFilter colorFilter);

		public void SetColorFilter (Color color, PorterDuff.Mode mode) => SetColorFilter (new PorterDuffColorFilter (color, mode));

		/// <summary>
		/// Android would ask the drawable's callback to redraw it; this stub does nothing.
		/// </summary>
		public void InvalidateSelf ()
		{
		}

		public Drawable Mutate () => this;
	}

	[Register ("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
	public partial class ColorDrawable : Drawable
	{
		public ColorDrawable (Color color)
		{
			Color = color;
		}

		public Color Color { get; set; }

		public override int Opacity => Color.A == 255 ? -1 : Color.A == 0 ? -2 : -3;

		public override void Draw (Canvas canvas)
		{
		}

		/// <summary>
		/// The colour's alpha is replaced outright. Android's ColorDrawable instead scales the base
		/// colour's alpha by it, so there a half-transparent colour stays half-transparent after
		/// SetAlpha (255).
		/// </summary>
		public override void SetAlpha (int alpha) => Color = new Color (Color.R, Color.G, Color.B, (byte) alpha);

		public override void SetColorFilter (ColorFilter colorFilter)
		{
		}
	}

	public enum GradientType
	{
		LinearGradient = 0,
		RadialGradient = 1,
	}

	[Register ("android/graphics/drawable/GradientDrawable", DoNotGenerateAcw = true)]
	public partial class GradientDrawable : Drawable
	{
		public GradientDrawable ()
		{
		}

		protected GradientDrawable (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public int [] Colors { get; private set; }

		public float [] CornerRadii { get; private set; }

		public override int Opacity => -3;

		/// <summary>
		/// Colors then reads back two copies of the colour, whereas Android's getColors gives null
		/// after setColor.
		/// </summary>
		public void SetColor (int argb) => Colors = new [] { argb, argb };

		public void SetColors (int [] colors) => Colors = colors;

		/// <summary>
		/// Orientation and gradient type are dropped here; Android keeps them.
		/// </summary>
		public void SetOrientation (Orientation orientation)
		{
		}

		public void SetGradientType (GradientType gradient)
		{
		}

		public void SetCornerRadius (float radius) => CornerRadii = new [] { radius, radius, radius, radius, radius, radius, radius, radius };

		public void SetCornerRadii (float [] radii) => CornerRadii = radii;

		public override void Draw (Canvas canvas)
		{
		}

		public override void SetAlpha (int alpha)
		{
		}

		public override void SetColorFilter (ColorFilter colorFilter)
		{
		}

		[Register ("android/graphics/drawable/GradientDrawable$Orientation", DoNotGenerateAcw = true)]
		public sealed partial class Orientation : Java.Lang.Enum
		{
			public static readonly Orientation TopBottom = new Orientation ();

			Orientation ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
			}
		}
	}

	[Register ("android/graphics/drawable/LayerDrawable", DoNotGenerateAcw = true)]
	public partial class LayerDrawable : Drawable
	{
		readonly Drawable [] layers;

		public LayerDrawable (Drawable [] layers)
		{
			this.layers = layers;
		}

		public int NumberOfLayers => layers.Length;

		public override int Opacity => -3;

		/// <summary>
		/// The insets are dropped; Android keeps them for each layer.
		/// </summary>
		public void SetLayerInset (int index, int l, int t, int r, int b)
		{
		}

		public override void Draw (Canvas canvas)
		{
			foreach (var layer in layers)
				layer?.Draw (canvas);
		}

		public override void SetAlpha (int alpha)
		{
		}

		public override void SetColorFilter (ColorFilter colorFilter)
		{
		}
	}

	[Register ("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
	public partial class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Resources res, Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		protected BitmapDrawable (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public Bitmap Bitmap { get; }

		public GravityFlags Gravity { get; set; }

		/// <summary>
		/// This is the bitmap's raw size. Android scales it by screen density, which this stub
		/// ignores, along with res.
		/// </summary>
		public override int IntrinsicWidth => Bitmap?.Width ?? -1;

		public override int IntrinsicHeight => Bitmap?.Height ?? -1;

		public override int Opacity => -3;

		public override void Draw (Canvas canvas)
		{
		}

		public override void SetAlpha (int alpha)
		{
		}

		public override void SetColorFilter (ColorFilter colorFilter)
		{
		}
	}

	[Register ("android/graphics/drawable/ShapeDrawable", DoNotGenerateAcw = true)]
	public partial class ShapeDrawable : Drawable
	{
		public ShapeDrawable (Shapes.Shape s)
		{
			Shape = s;
		}

		public Shapes.Shape Shape { get; }

		public Paint Paint { get; } = new Paint ();

		public override int Opacity => -3;

		public override void Draw (Canvas canvas)
		{
		}

		public override void SetAlpha (int alpha) => Paint.Alpha = alpha;

		public override void SetColorFilter (ColorFilter colorFilter) => Paint.SetColorFilter (colorFilter);
	}
}

namespace Android.Graphics.Drawables.Shapes
{
	[Register ("android/graphics/drawable/shapes/Shape", DoNotGenerateAcw = true)]
	public abstract partial class Shape : Java.Lang.Object
	{
	}

	[Register ("android/graphics/drawable/shapes/RectShape", DoNotGenerateAcw = true)]
	public partial class RectShape : Shape
	{
	}
}
