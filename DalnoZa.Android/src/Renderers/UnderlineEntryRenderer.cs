/*
 * Gives Entry controls a single underline in place of the default background. A stroked rectangle
 * in the app's NightRider resource colour, 1 dp thick and with its left, top and right edges
 * pushed outside the view, replaces the control's background and padding. The drawable is rebuilt
 * when the element changes and when BackgroundColor changes.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ColorExtensions = Xamarin.Forms.Platform.Android.ColorExtensions;
using ContextExtensions = Xamarin.Forms.Platform.Android.ContextExtensions;
using ViewExtensions = Xamarin.Forms.Platform.Android.ViewExtensions;

namespace DalnoZa.Android.Renderers
{
	public class UnderlineEntryRenderer : EntryRenderer
	{
		/// <summary>
		/// The colour is looked up on first use and cached for all instances; the cast expects a
		/// Xamarin.Forms Color stored under that key in Application.Current.Resources.
		/// </summary>
		private static readonly Lazy<global::Android.Graphics.Color> LineColor = new Lazy<global::Android.Graphics.Color>(GetLineColor);
		private const string BorderColor = "NightRider";
		private const float BorderThickness = 1f;
		private static global::Android.Graphics.Color GetLineColor()
		{
			Xamarin.Forms.Color formsColor = (Xamarin.Forms.Color)Application.Current.Resources[BorderColor];
			return formsColor.ToAndroid();
		}

		public UnderlineEntryRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
		{
			base.OnElementChanged(e);
			UpdateBackgroundDrawable();
		}
		
		protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			// only listen for changes to the backgroundcolor so that we can make use up use it
			if (e.PropertyName == "BackgroundColor")
				UpdateBackgroundDrawable();
		}

		private void UpdateBackgroundDrawable()
		{
			var control = Control;

			if (control == null)
				return;

			// Converts 1 dp to device pixels, for example 3 px on a 3× screen, and uses it for
			// both stroke width and insets.
			var px = ContextExtensions.ToPixels(((global::Android.Views.View)control).Context, BorderThickness);
			
			// extend the edge a little bit so we leave space for padding
			int l = -(int)px, r = -(int)px, t = -(int)px, b = (int)px;
			var borderBackground = new ShapeDrawable(new RectShape());
			borderBackground.Paint.Color = LineColor.Value;
			borderBackground.Paint.SetStyle(global::Android.Graphics.Paint.Style.Stroke); 
			borderBackground.Paint.StrokeWidth = px;
			var layeredDrawable = new LayerDrawable(new Drawable[] { borderBackground });
			// Negative insets place the left, top and right edges px outside the bounds, so their
			// stroke, centred on the edge, is drawn off-view. The bottom edge is moved px inside,
			// so only the bottom line shows.
			layeredDrawable.SetLayerInset(0, l, t, r, b);

			ViewExtensions.SetBackground(control, layeredDrawable);
			// Padding is cleared so the text lines up with the underline's edges.
			control.SetPadding(0,0,0,0);
		}
		
	}
}
