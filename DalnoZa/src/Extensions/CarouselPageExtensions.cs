/*
 * Attached IsSwipeEnabled flag, true by default, read and written through extension methods on any
 * BindableObject. It has no change callback, so setting it just stores the value.
 */
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class CarouselPageExtensions
    {
        public static readonly BindableProperty IsSwipeEnabledProperty =
            BindableProperty.CreateAttached("IsSwipeEnabled", typeof(bool), typeof(CarouselPageExtensions), true);

        public static bool GetIsSwipeEnabled(this BindableObject view)
        {
            return (bool)view.GetValue(IsSwipeEnabledProperty);
        }

        public static void SetIsSwipeEnabled(this BindableObject view, bool value)
        {
            view.SetValue(IsSwipeEnabledProperty, value);
        }

    }
}
