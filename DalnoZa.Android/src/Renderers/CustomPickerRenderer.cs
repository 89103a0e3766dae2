/*
 * Renders a CustomPicker with a named drawable resource painted as its background. The image is
 * aligned to the right, tinted with ImageTintColor and sized from ImageWidth and ImageHeight. The
 * background is rebuilt on each SizeChanged of the element, and that event is subscribed only when
 * Image is non-empty. _element keeps the current picker so Dispose can unsubscribe.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using DalnoZa.Controls;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Graphics;
using AndroidX.Core.Content;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DalnoZa.Controls.CustomPicker), typeof(DalnoZa.Android.Renderers.CustomPickerRenderer))]
namespace DalnoZa.Android.Renderers
{
    public class CustomPickerRenderer : PickerRenderer
    {
        private CustomPicker _element;

        public CustomPickerRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            // The cast assumes the renderer is only ever paired with a CustomPicker, which the
            // ExportRenderer attribute arranges.
            _element = (CustomPicker)Element;

            if (e.OldElement != null)
            {
                // Unsubscribing the old element stops a replaced picker from rebuilding this
                // renderer's background.
                e.OldElement.SizeChanged -= OnElementSizeChanged;
            }

            // Without an image name the handler is never attached, so the picker keeps its default
            // native background.
            if (Control != null && Element != null && !string.IsNullOrEmpty(_element.Image))
            {
                e.NewElement.SizeChanged += OnElementSizeChanged;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _element != null)
            {
                // Cleanup goes through _element, because Element may already be unavailable during
                // disposal.
                _element.SizeChanged -= OnElementSizeChanged;
            }

            base.Dispose(disposing);
        }

        private void OnElementSizeChanged(object sender, System.EventArgs e)
        {
            Control.Background = AddElements();
        }

        /// <summary>
        /// A single layer with zero insets fills the control, while the bitmap's right gravity
        /// keeps the image at the right edge rather than stretching it.
        /// </summary>
        private LayerDrawable AddElements()
        {
            BitmapDrawable[] layers = new BitmapDrawable[1]
            {
                GetDrawable(_element.Image, _element.ImageTintColor)
            };

            var layerDrawable = new LayerDrawable(layers);
            layerDrawable.SetLayerInset(0, 0, 0, 0, 0);

            return layerDrawable;
        }

        private BitmapDrawable GetDrawable(string imagePath, System.Drawing.Color imageTint)
        {
            // The image is looked up by resource name among the app package's drawables.
            int subSubTextImageId = Resources.GetIdentifier(imagePath, "drawable", Context.PackageName);
            Drawable subSubTextImage = ContextCompat.GetDrawable(Context, subSubTextImageId);

            var subSubTextImageDrawable = new BitmapDrawable(Resources, GetBitmap(subSubTextImage, imageTint))
            {
                Gravity = GravityFlags.Right
            };

            return subSubTextImageDrawable;
        }

        private Bitmap GetBitmap(Drawable drawable, Xamarin.Forms.Color tintColor)
        {
            // A size of 0 falls back to the drawable's intrinsic size. For example, ImageWidth 0
            // with an intrinsic width of 24 gives a 24-pixel-wide bitmap. Either way the value is
            // used directly as pixels.
            int intrinsicHeight = _element.ImageHeight != 0 ? _element.ImageHeight : drawable.IntrinsicHeight;
            int intrinsicWidth = _element.ImageWidth != 0 ? _element.ImageWidth : drawable.IntrinsicWidth;

            Bitmap bitmap = Bitmap.CreateBitmap(intrinsicWidth, intrinsicHeight, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);

            drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
            // SrcAtop paints the tint only over the drawable's non-transparent pixels, so the icon
            // keeps its shape and takes a flat color.
            drawable.SetColorFilter(tintColor.ToAndroid(), PorterDuff.Mode.SrcAtop);
            drawable.Draw(canvas);

            return bitmap;
        }
    }
}
