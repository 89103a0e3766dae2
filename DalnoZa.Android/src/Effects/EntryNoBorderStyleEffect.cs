/*
 * Strips an Entry's native EditText of its background and padding so that only the text is drawn.
 * It then keeps the text gravity in step with the Entry's HorizontalTextAlignment, both on attach
 * and whenever that property changes. Detaching does not restore the background or the padding.
 */
using Android.Views;
using Android.Widget;
using DalnoZa.Android.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportEffect(typeof(DalnoZa.Android.Effects.EntryNoBorderStyleEffect), "EntryNoBorderStyleEffect")]
namespace DalnoZa.Android.Effects
{
    public class EntryNoBorderStyleEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            if (!(Control is EditText renderer))
            {
                return;
            }

            // Replacing the default EditText background with a transparent color also removes the
            // underline that the default background draws.
            renderer.SetBackgroundResource(global::Android.Resource.Color.Transparent);

            // With zero padding, the text sits flush with the element's bounds.
            renderer.SetPadding(0, 0, 0, 0);

            UpdateVerticalAlignment(renderer);
        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            // Only horizontal alignment changes are handled here; despite the method's name, it is
            // the horizontal gravity that gets rebuilt.
            if (args.PropertyName == Entry.HorizontalTextAlignmentProperty.PropertyName)
            {
                UpdateVerticalAlignment();
            }
        }

        protected override void OnDetached()
        {
        }

        /// <summary>
        /// The attach path passes its already-cast EditText; the property-change path passes
        /// nothing and falls back to Control. Both paths return silently unless the control is an
        /// EditText and the element is an Entry.
        /// </summary>
        private void UpdateVerticalAlignment(EditText editText = null)
        {
            if (editText == null)
            {
                editText = Control as EditText;
            }

            if (editText == null)
            {
                return;
            }

            if (!(Element is Entry renderer))
            {
                return;
            }

            // The context's RTL support is passed to the extension together with the alignment and
            // the CenterVertical flag, which together give the final gravity.
            bool isRtl = editText.Context.HasRtlSupport();

            editText.UpdateHorizontalAlignment(renderer.HorizontalTextAlignment, isRtl, GravityFlags.CenterVertical);
        }
    }
}
