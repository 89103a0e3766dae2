/*
 * Tints the image of an ImageView, or the compound drawables of a native Button, with an attached
 * TintColor value. The tint is reapplied on attach and whenever the tint, an Image's Source or a
 * Button's Image changes. A Default tint does nothing, so removing a tint leaves the last one in
 * place, and detaching does not clear it.
 */
using System.ComponentModel;
using Android.Content.Res;
using Android.OS;
using Android.Widget;
using AndroidX.Core.Graphics.Drawable;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Button = Android.Widget.Button;


[assembly: Xamarin.Forms.ExportEffect(typeof(DalnoZa.Android.Effects.TintColorEffect), "TintColorEffect")]
namespace DalnoZa.Android.Effects
{
    public class TintColorEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            SetTintColor();
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            // Image changes also trigger a re-tint, because a newly set image may replace the
            // drawables that were tinted before.
            if (args.PropertyName == DalnoZa.Extensions.ViewExtensions.TintColorProperty.PropertyName)
            {
                SetTintColor();
            }
            else if (args.PropertyName == Image.SourceProperty.PropertyName)
            {
                SetTintColor();
            }
            else if (args.PropertyName == Xamarin.Forms.Button.ImageProperty.PropertyName)
            {
                SetTintColor();
            }
        }

        private void SetTintColor()
        {
            Color tintColor = Element.GetTintColor();

            // If the tint color is default, we will return as we can
            // not set the color back to default
            if (tintColor == Color.Default)
            {
                return;
            }

            // An ImageView is tinted through its tint list and handled before the Button check.
            if (Control is ImageView imageView)
            {
                SetImageViewTintColor(imageView, tintColor);
                return;
            }

            // Assumes that if not ImageView, then the rendered element
            // is Button
            if (Control is Button button)
            {
                SetButtonTintColor(button, tintColor);
            }
        }

        private static void SetImageViewTintColor(ImageView imageView, Color tintColor)
        {
            // A single-color state list applies the same tint in every view state.
            imageView.ImageTintList = ColorStateList.ValueOf(tintColor.ToAndroid());
        }

        private static void SetButtonTintColor(Button button, Color tintColor)
        {
            //from api 24 onwards we can use the button's `SetCompoundDrawablesTintList` method
            if ((int)Build.VERSION.SdkInt >= 24)
            {
                // On API 24 and later, the tint list applies to all of the button's compound
                // drawables without touching the drawables themselves.
                button.CompoundDrawableTintList = ColorStateList.ValueOf(tintColor.ToAndroid());

                return;
            }

            //part 1, precheck and do declarations
            var drawables = button.GetCompoundDrawables();
            // Below API 24, each of the four compound drawables (left, top, right, bottom) is
            // wrapped so DrawableCompat can tint it. Null slots stay null in the new array.
            var anythingToChange = false;
            //part 2, clone the array and fill with wrapped drawables
            var wrappedDrawables = new global::Android.Graphics.Drawables.Drawable[drawables.Length];
            for (var i = 0; i < drawables.Length; i++)
            {
                var drawable = drawables[i];
                if (drawable != null) {
                    anythingToChange = true;
                    drawable = DrawableCompat.Wrap(drawable);
                    DrawableCompat.SetTint(drawable, tintColor.ToAndroid());
                }
                // The flag below is set only if at least one slot held a drawable; a button with
                // no compound drawables is left untouched.
                wrappedDrawables[i] = drawable;
            }
            //finally we link stuff together again
            if (anythingToChange)
                button.SetCompoundDrawablesWithIntrinsicBounds(wrappedDrawables[0], wrappedDrawables[1], wrappedDrawables[2], wrappedDrawables[3]); ;
        }

        protected override void OnDetached()
        {
        }
    }
}
