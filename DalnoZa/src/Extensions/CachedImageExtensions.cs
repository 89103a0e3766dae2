/*
 * Attached integer CornerRadius, default 0, with get and set accessors. It has no change callback,
 * so setting it just stores the value for whatever code reads it.
 */
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class CachedImageExtensions
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.CreateAttached("CornerRadius", typeof(int), typeof(CachedImageExtensions), 0);

        public static int GetCornerRadius(BindableObject view)
        {
            return (int)view.GetValue(CornerRadiusProperty);
        }

        public static void SetCornerRadius(BindableObject view, int value)
        {
            view.SetValue(CornerRadiusProperty, value);
        }
    }
}
