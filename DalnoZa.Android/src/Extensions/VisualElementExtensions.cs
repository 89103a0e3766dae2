/*
 * Returns the renderer already attached to an element, or creates one with the given context and
 * attaches it. Later calls for the same element then get that same renderer.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace DalnoZa.Android.Extensions
{
    public static class VisualElementExtensions
    {
        public static IVisualElementRenderer GetOrCreateRenderer(this VisualElement bindable, Context context)
        {
            var renderer = Platform.GetRenderer(bindable);
            if (renderer == null)
            {
                renderer = Platform.CreateRendererWithContext(bindable, context);
                Platform.SetRenderer(bindable, renderer);
            }

            return renderer;
        }
    }
}
