/*
 * ContentView that caps the space offered to its child at MaxWidth and MaxHeight. Changing either
 * maximum invalidates the measure. OnMeasure clamps the incoming constraints, then measures only
 * the first child and returns its request, or an empty request when there is no child.
 */
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    public class MaxSizeView : ContentView
    {
        public static readonly BindableProperty MaxWidthProperty =
            BindableProperty.Create(
                nameof(MaxWidth),
                typeof(double),
                typeof(MaxSizeView),
                defaultValue: default(double),
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: (bindable, oldValue, newValue) => (bindable as MaxSizeView)?.InvalidateMeasure());

        public static readonly BindableProperty MaxHeightProperty =
            BindableProperty.Create(
                nameof(MaxHeight),
                typeof(double),
                typeof(MaxSizeView),
                defaultValue: default(double),
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: (bindable, oldValue, newValue) => (bindable as MaxSizeView)?.InvalidateMeasure());

        public double MaxWidth
        {
            get => (double)GetValue(MaxWidthProperty);
            set
            {
                if (MaxWidth == value)
                    return;

                SetValue(MaxWidthProperty, value);
                OnPropertyChanged(nameof(MaxWidth));
            }
        }

        public double MaxHeight
        {
            get => (double)GetValue(MaxHeightProperty);
            set
            {
                if (MaxHeight == value)
                    return;

                SetValue(MaxHeightProperty, value);
                OnPropertyChanged(nameof(MaxHeight));
            }
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            // Unbounded or larger constraints become the maximum, so MaxWidth 300 turns a
            // constraint of 500 or infinity into 300 and leaves 200 at 200. With the default
            // maximum of zero, any positive or unbounded constraint becomes zero.
            if (double.IsPositiveInfinity(widthConstraint) || widthConstraint > MaxWidth)
                widthConstraint = MaxWidth;

            if (double.IsPositiveInfinity(heightConstraint) || heightConstraint > MaxHeight)
                heightConstraint = MaxHeight;

            var targetSize = new SizeRequest();

            var children = Children;
            if (children.Count > 0)
                targetSize = ((View)children[0]).Measure(widthConstraint, heightConstraint, MeasureFlags.IncludeMargins);

            return targetSize;
        }
    }
}
