/*
 * Replaces the renderer for every Xamarin.Forms Switch. Each time a new element is set, it applies
 * the app's own thumb and track drawables to the native switch and writes the native checked state
 * back into the element's IsToggled. The appearance comes entirely from those two drawable
 * resources.
 */
using Android.Content;
using Xamarin.Forms.Platform.Android;
using DefaultResource = DalnoZa.Android.Resource.Drawable;
using BaseSwitchRenderer = Xamarin.Forms.Platform.Android.SwitchRenderer;
using Xamarin.Forms;
using SwtichCompoundButtonCheckedChangeEventArgs = Android.Widget.CompoundButton.CheckedChangeEventArgs;
using DalnoZa.Controls;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Switch), typeof(DalnoZa.Android.Renderers.CustomSwitchRenderer))]
namespace DalnoZa.Android.Renderers
{
    public class CustomSwitchRenderer : BaseSwitchRenderer
    {
        public CustomSwitchRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Switch> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // Styling is applied only when an element is attached, not when one is removed.
                SetStyles();
            }
        }

        private void SetStyles()
        {
            SetStateDrawables();

            Control.CheckedChange += (_, __) =>
            {
                ((IElementController)Element).SetValueFromRenderer(Xamarin.Forms.Switch.IsToggledProperty, Control.Checked);
            };
        }

        private void SetStateDrawables()
        {
            // Context.GetDrawable resolves the resources against the current theme; the thumb and
            // track replace the platform defaults entirely.
            Control.ThumbDrawable = Context.GetDrawable(DefaultResource.CBDefaultSwitchThumb);
            Control.TrackDrawable = Context.GetDrawable(DefaultResource.CBDefaultSwitchTrack);
        }
    }
}
