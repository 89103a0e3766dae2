/*
 * Applies an attached Insets thickness to a native Android ListView as padding. It does this on
 * attach and whenever the Insets property changes, and clears the padding on detach. UpdateInsets
 * is the single place that converts and applies the values.
 */
using Android.Views;
using Android.Widget;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ListView = Android.Widget.ListView;

[assembly: Xamarin.Forms.ExportEffect(typeof(DalnoZa.Android.Effects.ListViewInsetsEffect), "ListViewInsetsEffect")]
namespace DalnoZa.Android.Effects
{
    public class ListViewInsetsEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            if (!(Control is ListView renderer))
            {
                return;
            }

            Thickness insets = Element.GetInsets();

            UpdateInsets(renderer, insets);
        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            if (args.PropertyName == DalnoZa.Extensions.ListViewExtensions.InsetsProperty.PropertyName)
            {
                if (!(Control is ListView renderer))
                {
                    return;
                }

                Thickness insets = Element.GetInsets();

                UpdateInsets(renderer, insets);
            }
        }

        protected override void OnDetached()
        {
            if (!(Control is ListView renderer))
            {
                return;
            }

            // A zero thickness takes the reset branch in UpdateInsets, which restores padding
            // clipping.
            UpdateInsets(renderer, new Thickness(0));
        }

        private void UpdateInsets(ListView listView, Thickness insets)
        {
            // A zero thickness counts as "no insets": the padding is cleared and clipping to
            // padding is switched back on.
            if (insets == default(Thickness))
            {
                listView.SetPadding(0, 0, 0, 0);
                listView.SetClipToPadding(true);
            }
            else
            {
                // Insets are in device-independent units and are converted to pixels, then
                // truncated by the int cast. For example, a top inset of 16.5 at density 1.5 gives
                // 24.75, which becomes 24 px.
                int left = (int)listView.Context.ToPixels(insets.Left);
                int top = (int)listView.Context.ToPixels(insets.Top);
                int right = (int)listView.Context.ToPixels(insets.Right);
                int bottom = (int)listView.Context.ToPixels(insets.Bottom);

                listView.SetPadding(left, top, right, bottom);
                // Turning clipping off lets rows scroll through the padded area instead of being
                // cut off at its edge, so the insets act as scrollable margins.
                listView.SetClipToPadding(false);
            }
        }
    }
}
