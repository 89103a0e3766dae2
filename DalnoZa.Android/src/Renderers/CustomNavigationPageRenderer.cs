/*
 * Replaces the AppCompat NavigationPage renderer for every NavigationPage. It tints toolbar menu
 * icons with the page's BarTextColor and refreshes the menu when that color changes. It also
 * offers a tinted close icon for BaseView pages whose ModalStyle is Close, and routes the
 * toolbar's navigation click to the page's back-button handling. The click handler is attached in
 * CheckForCloseButtonDrawableOverride and detached in Dispose.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;
using DalnoZa.Android.Extensions;
using DalnoZa.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.NavigationPage), typeof(DalnoZa.Android.Renderers.CustomNavigationPageRenderer))]
namespace DalnoZa.Android.Renderers
{
    public class CustomNavigationPageRenderer : Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer
    {
        /// <summary>
        /// Makes Dispose run its cleanup at most once, even if it is called repeatedly.
        /// </summary>
        private bool _isDisposed;

        public CustomNavigationPageRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;

            if (disposing)
            {
                AndroidX.AppCompat.Widget.Toolbar toolbar = this.GetToolbar();

                if (toolbar != null)
                {
                    // Unsubscribing here releases the handler that
                    // CheckForCloseButtonDrawableOverride attached to the toolbar.
                    toolbar.NavigationClick -= CustomToolbar_NavigationClick;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Xamarin.Forms.NavigationPage.BarTextColorProperty.PropertyName)
            {
                // Icons are tinted from BarTextColor in UpdateMenuItemIcon, so a color change
                // needs the menu refreshed before the icons take the new color.
                this.UpdateMenu();
            }
        }

        protected override void UpdateMenuItemIcon(Context context, IMenuItem menuItem, ToolbarItem toolBarItem)
        {
            base.UpdateMenuItemIcon(context, menuItem, toolBarItem);

            // With a Default bar text color, the icon produced by the base class is kept as it is.
            if (Element.BarTextColor == Color.Default)
            {
                return;
            }

            if (menuItem.Icon == null)
            {
                return;
            }

            // Wrapping lets DrawableCompat apply the tint in a way that works across API levels.
            // The wrapped drawable is then set back as the item's icon.
            Drawable androidIcon = DrawableCompat.Wrap(menuItem.Icon);

            DrawableCompat.SetTint(androidIcon, Element.BarTextColor.ToAndroid());

            menuItem.SetIcon(androidIcon);
        }

        public Drawable CheckForCloseButtonDrawableOverride()
        {
            // Null means "no override". An icon is returned only when the current page is a
            // BaseView whose ModalStyle is Close.
            if (!(Element?.CurrentPage is BaseView page))
            {
                return null;
            }

            if (page.ModalStyle != ModalStyle.Close)
            {
                return null;
            }

            AndroidX.AppCompat.Widget.Toolbar toolbar = this.GetToolbar();

            // Set the remove listener first to ensure we don't accidently
            // add multiple listeners
            toolbar.NavigationClick -= CustomToolbar_NavigationClick;
            toolbar.NavigationClick += CustomToolbar_NavigationClick;

            // Get custom back button drawable and set the back button drawable
            Drawable backButtonDrawable = ContextCompat.GetDrawable(Context, Resource.Drawable.cb_ic_close_white_24dp);
            // The close icon gets the same tint as the menu icons, so it matches the bar text
            // color.
            var wrappedBackButtonDrawable = DrawableCompat.Wrap(backButtonDrawable);
            DrawableCompat.SetTint(wrappedBackButtonDrawable, Element.BarTextColor.ToAndroid());

            return wrappedBackButtonDrawable;
        }

        private void CustomToolbar_NavigationClick(object sender, AndroidX.AppCompat.Widget.Toolbar.NavigationClickEventArgs e)
        {
            // A navigation click is turned into a back-button press on the navigation page; the
            // null check covers a renderer whose element has already gone.
            Element?.SendBackButtonPressed();
        }
    }
}
