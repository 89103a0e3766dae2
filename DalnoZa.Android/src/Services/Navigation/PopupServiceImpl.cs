/*
 * Shows Xamarin.Forms popup views as native overlays by adding their renderers straight to the
 * current activity's window decor view, above the page content. AddAsync gets or builds a renderer
 * and attaches it at full size. RemoveAsync detaches the renderer, disposes it and clears it, so a
 * later AddAsync builds a fresh one.
 */
using System.Threading.Tasks;
using DalnoZa.Android.Extensions;
using DalnoZa.Services.Navigation;
using DalnoZa.Views;
using Xamarin.Forms.Platform.Android;

namespace DalnoZa.Android.Services.Navigation
{
    public class PopupServiceImpl : IPopupServiceImpl
    {
        public async Task AddAsync(PopupView popup)
        {
            var activity = Xamarin.Forms.Forms.Context as global::Android.App.Activity;
            // No current activity means nothing is shown, and the call completes without error.
            if (activity == null)
                return;

            var decorView = (global::Android.Views.ViewGroup) activity.Window?.DecorView;
            if (decorView != null)
            {
                // The popup is not part of the page tree, so it borrows the main page's platform
                // before its renderer is created.
                popup.Platform = Xamarin.Forms.Application.Current.MainPage.Platform;
                var renderer = popup.GetOrCreateRenderer(activity);
                var layout = new global::Android.Views.ViewGroup.LayoutParams(global::Android.Views.ViewGroup.LayoutParams.MatchParent, global::Android.Views.ViewGroup.LayoutParams.MatchParent);
                decorView.AddView(renderer.View, layout);
                await Task.Delay(5);
            }
        }

        public async Task RemoveAsync(PopupView popup)
        {
            var nativeView = Xamarin.Forms.Platform.Android.Platform.GetRenderer(popup);
            
            // A popup that was never rendered, or was already removed, has no renderer and is
            // skipped.
            if (nativeView == null)
                return;

            nativeView.View?.RemoveFromParent();
            nativeView.Dispose();
            // Clearing the attached renderer stops GetOrCreateRenderer from returning the disposed
            // one next time.
            Xamarin.Forms.Platform.Android.Platform.SetRenderer(popup, null);
            await Task.Delay(5);
        }
    }
}
