/*
 * Drives a view's opacity from a nullable attached IsReadyAnimated flag. On attach, true makes the
 * view visible at once, false makes it fully transparent, and null leaves it alone. When the flag
 * later turns true while the view is still fully transparent, the view fades in. Turning the flag
 * back to false never hides the view again.
 */
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportEffect(typeof(DalnoZa.Android.Effects.IsReadyAnimatedEffect), "IsReadyAnimatedEffect")]
namespace DalnoZa.Android.Effects
{
    public class IsReadyAnimatedEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            if (!(Element is View view))
            {
                return;
            }

            bool? isReadyAnimated = Element.GetIsReadyAnimated();

            // Null means the flag was never set, so the view's opacity stays unchanged.
            if (isReadyAnimated == null)
            {
                return;
            }

            view.Opacity = (double)(((bool)isReadyAnimated) ? 1 : 0);
        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            if (args.PropertyName == DalnoZa.Extensions.ViewExtensions.IsReadyAnimatedProperty.PropertyName)
            {
                if (!(Element is View view))
                {
                    return;
                }

                // An unset flag counts as false here.
                bool isReadyAnimated = Element.GetIsReadyAnimated().GetValueOrDefault();

                // The fade runs only when the flag is true and the view is still at opacity 0. A
                // view that is already visible, even partly, is not faded again.
                if (!isReadyAnimated || view.Opacity > 0)
                {
                    return;
                }

                // Fades to full opacity over 250 ms; the returned task is not awaited.
                view.FadeTo(1, 250);
            }
        }

        protected override void OnDetached()
        {

        }
    }
}
