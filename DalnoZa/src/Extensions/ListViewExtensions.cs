/*
 * Attached properties for ListView. Insets adds or removes a ListViewInsetsEffect, and
 * OpenSwipeViewCellScrollView holds a SwipeViewCellScrollView reference with no change callback.
 * The accessors are extension methods, so they can be called as listView.GetInsets().
 */
using DalnoZa.Controls;
using DalnoZa.Effects;
using System.Linq;
using Xamarin.Forms;

namespace DalnoZa.Extensions
{
    public static class ListViewExtensions
    {
        public static readonly BindableProperty InsetsProperty =
            BindableProperty.CreateAttached("Insets", typeof(Thickness), typeof(ListViewExtensions), new Thickness(), BindingMode.OneWay, null, OnInsetsChanged);

        /// <summary>
        /// No default and no callback: the reference is only stored and read through the two
        /// accessors below.
        /// </summary>
        public static readonly BindableProperty OpenSwipeViewCellScrollViewProperty =
            BindableProperty.CreateAttached("OpenSwipeViewCellScrollView", typeof(SwipeViewCellScrollView), typeof(ListViewExtensions), null);

        public static Thickness GetInsets(this BindableObject view)
        {
            return (Thickness)view.GetValue(InsetsProperty);
        }

        public static void SetInsets(this BindableObject view, Thickness value)
        {
            view.SetValue(InsetsProperty, value);
        }

        private static void OnInsetsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Only a ListView gets the effect; on other types the value is stored with no visual
            // result.
            var view = bindable as ListView;

            if (view is null)
            {
                return;
            }

            // default(Thickness) is all zero and equals the property default, so zero insets
            // remove the effect, and any non-zero side adds it once. Because the add branch checks
            // for an existing effect, changing one non-zero value to another keeps the same
            // effect.
            if ((Thickness)newValue == default(Thickness))
            {
                var existingEffect = view.Effects.FirstOrDefault(e => e is ListViewInsetsEffect);

                if (existingEffect != null)
                {
                    view.Effects.Remove(existingEffect);
                }
            }
            else if (view.Effects.FirstOrDefault(e => e is ListViewInsetsEffect) == null)
            {
                view.Effects.Add(new ListViewInsetsEffect());
            }
        }

        public static SwipeViewCellScrollView GetOpenSwipeViewCellScrollView(this BindableObject view)
        {
            return (SwipeViewCellScrollView)view.GetValue(OpenSwipeViewCellScrollViewProperty);
        }

        public static void SetOpenSwipeViewCellScrollView(this BindableObject view, SwipeViewCellScrollView value)
        {
            view.SetValue(OpenSwipeViewCellScrollViewProperty, value);
        }
    }
}
