/*
 * Renderer for OverFullScreenModalView that, as it attaches to the window, makes the background
 * view of its parent modal container transparent so whatever lies behind the modal stays visible.
 * It builds on CustomCarouselPageRenderer.
 */
using Android;
using Android.Content;
using Android.Views;
using DalnoZa.Android.Extensions;
using Element = Xamarin.Forms.Element;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DalnoZa.Views.OverFullScreenModalView), typeof(DalnoZa.Android.Renderers.OverFullScreenModalViewRenderer))]
namespace DalnoZa.Android.Renderers
{
    public class OverFullScreenModalViewRenderer : CustomCarouselPageRenderer
    {
        public OverFullScreenModalViewRenderer(Context context) : base(context)
        {

        }

        protected override void OnAttachedToWindow()
        {
            // The cast assumes the parent is an Android View and throws otherwise.
            var modalContainer = (View)Parent;

            var type = modalContainer.GetType().FullName;
            var isModalContainer = type == "Xamarin.Forms.Platform.Android.AppCompat.Platform+ModalContainer";

            var backgroundIsOpaque = IsBackgroundColorOpaque();
            // The container color is set before the base attach runs.
            modalContainer.ModalContainer_BackgroundView_SetColor(global::Android.Graphics.Color.Transparent);

            base.OnAttachedToWindow();
        }

        private bool IsBackgroundColorOpaque()
        {
            var backgroundColor = Element.BackgroundColor;

            var result = backgroundColor == Xamarin.Forms.Color.Default && backgroundColor.A == 1;
            return result;
        }
    }
}
