/*
 * Renders a PopupView page that keeps clear of system-occupied screen areas. On each layout
 * change, it sets the page's Padding to the gap between the window's full size and its visible
 * display frame, which covers the system bars and anything else shrinking the visible frame. It
 * then lays the page out at the renderer's bounds converted to device-independent units.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;
using Rect = Android.Graphics.Rect;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DalnoZa.Views.PopupView), typeof(DalnoZa.Android.Renderers.PopupViewRenderer))]
namespace DalnoZa.Android.Renderers
{
    public class PopupViewRenderer : PageRenderer
    {
        public PopupViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            if (changed)
            {
                Thickness insets = GetSystemPadding();

                // Padding is assigned only when it differs, which avoids an extra layout pass when
                // the insets have not moved.
                if (!Element.Padding.Equals(insets))
                {
                    Element.Padding = insets;
                }

                // Example: bounds 0,0 to 1080,1920 at density 3 give a page rectangle of 360 by
                // 640 at origin zero.
                var pos = new Rectangle(Context.FromPixels(l), Context.FromPixels(t), Context.FromPixels(r - l), Context.FromPixels(b - t));
                Element.Layout(pos);
            }

            base.OnLayout(changed, l, t, r, b);
        }

        private Thickness GetSystemPadding()
        {
            View androidView = (Context as global::Android.App.Activity)?.Window?.DecorView;

            if (androidView == null)
            {
                // When the context is not an Activity with a window, the padding is zero.
                return default;
            }

            var r = new Rect();

            androidView.GetWindowVisibleDisplayFrame(r);

            int fullHeight = androidView.Height;
            int fullWidth = androidView.Width;

            // Each inset is the distance from a window edge to the visible frame. For example, a
            // decor height of 1920 with a visible bottom of 1200 gives a bottom inset of 720 px,
            // which is 240 at density 3.
            var insets = new Thickness
            {
                Top = Context.FromPixels(r.Top),
                Bottom = Context.FromPixels(fullHeight - r.Bottom),
                Right = Context.FromPixels(fullWidth - r.Right),
                Left = Context.FromPixels(r.Left)
            };

            return insets;
        }
    }
}
