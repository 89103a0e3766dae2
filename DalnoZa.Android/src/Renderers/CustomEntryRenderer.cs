/*
 * Renders CustomEntry on Android, reapplying the text gravity, underline colour and caret handling
 * on attach and on each alignment change. Horizontal alignment maps to start, centre or end
 * gravity, always combined with vertical centring. A non-default UnderlineColour tints the field's
 * background drawable. A non-default CaretColour resets the cursor drawable resource to 0: through
 * the public setter from API 29, and through a JNI write to TextView's private field on earlier
 * levels.
 */
using System.ComponentModel;
using Android.Content;
using Android.OS;
using Android.Views;
using DalnoZa.Android.Renderers;
using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using TextAlignment = Xamarin.Forms.TextAlignment;

[assembly: ExportRenderer(typeof(CustomEntry), typeof(CustomEntryRenderer))]
namespace DalnoZa.Android.Renderers
{
	public class CustomEntryRenderer : EntryRenderer
	{
		/// <summary>
		/// The element cast to CustomEntry. The cast throws for any other Entry, and this renderer
		/// is registered only for CustomEntry.
		/// </summary>
		CustomEntry _element;
		
		public CustomEntryRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
		{
			base.OnElementChanged(e);
			_element = (CustomEntry)Element;
			UpdateHorizontalTextAlignmentFix();
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			// Vertical changes trigger the update too, because the method writes the whole Gravity
			// and puts CenterVertical back whatever VerticalTextAlignment says.
			if (e.PropertyName == Entry.HorizontalTextAlignmentProperty.PropertyName || e.PropertyName == Entry.VerticalTextAlignmentProperty.PropertyName)
			{
				UpdateHorizontalTextAlignmentFix();
			}
		}

		private void UpdateHorizontalTextAlignmentFix()
		{
			EditText.Gravity = ToHorizontalGravityFlags(Element.HorizontalTextAlignment) | GravityFlags.CenterVertical;

			// Workaround for https://github.com/xamarin/Xamarin.Forms/issues/8952
			if (_element.UnderlineColour != Color.Default)
			{
				// Mutate gives this field its own drawable state, so the colour filter does not
				// tint other views that share the same background.
				EditText.Background?.Mutate()?.SetColorFilter(_element.UnderlineColour.ToAndroid(), global::Android.Graphics.PorterDuff.Mode.SrcAtop);
			}

			// Workaround for https://github.com/xamarin/Xamarin.Forms/issues/9260
			if (_element.CaretColour != Color.Default)
			{
				// Note: this functionality is disabled for Android 10
				if ((int)Build.VERSION.SdkInt >= 29)
				{
					// Neither branch uses the CaretColour value; both set the cursor drawable
					// resource to 0.
					Control.SetTextCursorDrawable(0);
				}
				else
				{
					var textView = global::Android.Runtime.JNIEnv.FindClass(
									   typeof(global::Android.Widget.TextView));

					// "I" is the JNI type signature for an int field.
					nint mCursorDrawableResFieldId = global::Android.Runtime.JNIEnv.GetFieldID(textView,
													 "mCursorDrawableRes", "I"); // locate mCursorDrawableRes

					global::Android.Runtime.JNIEnv.SetField(Control.Handle, mCursorDrawableResFieldId, 0); // set value
				}
			}
		}

		// Adjusted from Xamarin.Forms.Platform.Android.ViewHandlerExtensions
		private static GravityFlags ToHorizontalGravityFlags(TextAlignment alignment)
		{
			// Center and End map to their own gravity; Start and any other value give Start.
			switch (alignment)
			{
				case TextAlignment.Center:
					return GravityFlags.CenterHorizontal;
				case TextAlignment.End:
					return GravityFlags.End;
				default:
					return GravityFlags.Start;
			}
		}

		/// <summary>
		/// Replaces the base behaviour and only sets the importance for accessibility: unset gives
		/// Auto, and true or false force Yes or No.
		/// </summary>
		protected override void SetFocusable()
		{
			if (Element == null || Control == null)
				return;

			var value = (bool?)Element.GetValue(AutomationProperties.IsInAccessibleTreeProperty);
			if (value.HasValue)
				Control.ImportantForAccessibility = value.Value ? global::Android.Views.ImportantForAccessibility.Yes : global::Android.Views.ImportantForAccessibility.No;
			else
				Control.ImportantForAccessibility = global::Android.Views.ImportantForAccessibility.Auto;
		}
	}
}
