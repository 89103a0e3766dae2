/*
 * Measures every visible child with the same constraints and keeps the largest width and the
 * largest height. It then gives each visible child a slot of that width and the full row height,
 * with the row centred as a group. Hidden children get no slot and no spacing. OnMeasure and
 * LayoutChildren each call MaxChildSize, so children are measured again at layout.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// Lays its buttons out in one centred row, each as wide as the widest, Spacing apart.
    /// </summary>
    public class EqualSizedButtonsLayout : Layout<View>
    {
        /// <summary>
        /// Changing Spacing re-runs measure and layout, because both use it.
        /// </summary>
        public static readonly BindableProperty SpacingProperty =
            BindableProperty.Create(nameof(Spacing), typeof(double), typeof(EqualSizedButtonsLayout), 0d,
                propertyChanged: (bindable, oldValue, newValue) => ((EqualSizedButtonsLayout)bindable).InvalidateLayout());

        public double Spacing
        {
            get => (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }

        private Size MaxChildSize(double widthConstraint, double heightConstraint)
        {
            var sizes = Children.Where(c => c.IsVisible).Select(c => c.Measure(widthConstraint, heightConstraint).Request).ToList();
            return sizes.Count == 0 ? Size.Zero : new Size(sizes.Max(s => s.Width), sizes.Max(s => s.Height));
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var count = Children.Count(c => c.IsVisible);
            var max = MaxChildSize(widthConstraint, heightConstraint);
            // Example: three visible children, widest 80 and tallest 40, with Spacing 10, request
            // 3*80 + 2*10 = 260 by 40. With none visible, Math.Max keeps the request at 0 by 0.
            return new SizeRequest(new Size(count * max.Width + Math.Max(0, count - 1) * Spacing, max.Height));
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            var visible = Children.Where(c => c.IsVisible).ToList();
            var max = MaxChildSize(width, height);
            // With width 300, that 260-wide row starts at x + (300 − 260) / 2 = x + 20.
            var left = x + (width - (visible.Count * max.Width + Math.Max(0, visible.Count - 1) * Spacing)) / 2;
            foreach (var child in visible)
            {
                LayoutChildIntoBoundingRegion(child, new Rectangle(left, y, max.Width, height));
                left += max.Width + Spacing;
            }
        }
    }
}
