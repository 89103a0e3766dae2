/*
 * Extends the Lottie AnimationViewRenderer to apply values read through AnimationViewExtensions: a
 * frame, an aspect and color value callbacks. For a new element it sets the frame, then the scale
 * type, then the callbacks. Later property changes reapply only the frame or the aspect; callbacks
 * are added only when the element changes. Each step returns early when the native control is
 * missing or its Java handle is zero.
 */
using System;
using System.ComponentModel;
using Lottie.Forms.Droid;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using Com.Airbnb.Lottie;
using Com.Airbnb.Lottie.Model;
using Com.Airbnb.Lottie.Value;
using Java.Lang;
using Object = Java.Lang.Object;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;
using Aspect = Xamarin.Forms.Aspect;
using AndroidColor = Android.Graphics.Color;
using AndroidPointF = Android.Graphics.PointF;
using XamarinColor = Xamarin.Forms.Color;
using ColorExtensions = Xamarin.Forms.Platform.Android.ColorExtensions;
using ElementChangedEventArgs = Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Lottie.Forms.AnimationView>;
using ImageScaleType = Android.Widget.ImageView.ScaleType;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Lottie.Forms.AnimationView), typeof(DalnoZa.Android.Renderers.CustomAnimationViewRenderer))]
namespace DalnoZa.Android.Renderers
{
	public class CustomAnimationViewRenderer : AnimationViewRenderer
	{
		#region Constants
		/// <summary>
		/// Scale type values are filled lazily by ToScaleType the first time each aspect is
		/// requested.
		/// </summary>
		private static ImageScaleType s_fill;
		private static ImageScaleType s_aspectFill;
		private static ImageScaleType s_aspectFit;
		#endregion

		#region Methods

		protected override void OnElementChanged(ElementChangedEventArgs e)
		{
			base.OnElementChanged(e);

			if (e.NewElement == null)
				return;

			SetFrame();
			SetScaleType();
			AddValueCallbacks();
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			if (e.PropertyName == AnimationViewExtensions.FrameProperty.PropertyName)
			{
				SetFrame(true);
			}
			else if (e.PropertyName == AnimationViewExtensions.AspectProperty.PropertyName)
			{
				SetScaleType();
			}
		}

		/// <summary>
		/// Negative frames are always ignored; frame 0 is skipped during initial setup and applied
		/// only when updateIfZero is true, as on a property change.
		/// </summary>
		private void SetFrame(bool updateIfZero = false)
		{
			var animationView = Control;
			if (animationView == null || animationView.Handle == IntPtr.Zero)
				return;

			int frameNumber = Element.GetFrame();

			if (frameNumber < 0)
				return;

			if (!updateIfZero && frameNumber == 0)
				return;

			var composition = animationView.Composition;

			if (composition != null)
			{
				// Widens the playable range to the whole composition before the frame is set.
				animationView.SetMinAndMaxFrame((int)composition.StartFrame, (int)composition.EndFrame);
			}

			animationView.Frame = frameNumber;
		}

		private void SetScaleType()
		{
			var animationView = Control;
			if (animationView == null || animationView.Handle == IntPtr.Zero)
				return;

			var aspect = Element.GetAspect();
			var imageScaleType = ToScaleType(aspect);
			animationView.SetScaleType(imageScaleType);
		}

		/// <summary>
		/// AspectFill maps to CenterCrop, Fill to FitXy, and any other aspect to FitCenter.
		/// </summary>
		private static ImageScaleType ToScaleType(Aspect aspect)
		{
			switch (aspect)
			{
				case Aspect.AspectFill:
					return s_aspectFill ?? (s_aspectFill = ImageScaleType.CenterCrop);
				case Aspect.Fill:
					return s_fill ?? (s_fill = ImageScaleType.FitXy);
				default: // Aspect.AspectFit:
					return s_aspectFit ?? (s_aspectFit = ImageScaleType.FitCenter);
			}
		}

		private void AddValueCallbacks()
		{
			if (Control == null)
				return;

			var callbacks = Element.GetValueCallbacks();
			if (callbacks == null || callbacks.Callbacks.Count == 0)
				return;

			foreach (var valueCallback in callbacks.Callbacks)
			{
				// Only color callbacks are applied; other callback types are skipped.
				if (valueCallback is LottieColorValueCallback colorValueCallback)
				{
					this.AddColorValueCallback(colorValueCallback);
				}
			}
		}

		private void AddColorValueCallback(LottieColorValueCallback callback)
		{
			// A key path such as "Layer.Group.Fill" becomes the parts Layer, Group and Fill; a
			// null key path gives an empty part list.
			var path = callback.KeyPath?.Split('.') ?? System.Array.Empty<string>();
			var keyPath = new KeyPath(path);

			var color = callback.Color;

			// Color.Default counts as no color set, so no callback is added.
			if (color == Color.Default)
				return;

			var androidColor = color.ToAndroid().ToArgb();
			var valueCallback = new Com.Airbnb.Lottie.Value.LottieValueCallback(androidColor);
			// Stroke color callbacks target the stroke color property; every other color callback
			// targets the fill color property.
			Control.AddValueCallback(keyPath, callback is LottieStrokeColorValueCallback ? LottieProperty.StrokeColor : LottieProperty.Color, valueCallback);
		}
		#endregion
	}
}
