/*
 * Holds the look of a drawn rectangle as four bindable properties and draws nothing itself;
 * whatever renders the view reads Color, StartColor, EndColor and CornerRadius. None of the
 * properties has a change callback, so setting one does not invalidate layout or redraw anything
 * here.
 */
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// A plain drawn rectangle: a solid Color, or else a top-to-bottom gradient from StartColor to
    /// EndColor, with rounded corners.
    /// </summary>
    public class DrawableView : View
    {
        /// <summary>
        /// All three colour properties default to Color.Default, and CornerRadius defaults to a
        /// zero CornerRadius, so a view with nothing set has square corners.
        /// </summary>
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(DrawableView), Color.Default);

        public static readonly BindableProperty StartColorProperty =
            BindableProperty.Create(nameof(StartColor), typeof(Color), typeof(DrawableView), Color.Default);

        public static readonly BindableProperty EndColorProperty =
            BindableProperty.Create(nameof(EndColor), typeof(Color), typeof(DrawableView), Color.Default);

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(DrawableView), default(CornerRadius));

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public Color StartColor
        {
            get => (Color)GetValue(StartColorProperty);
            set => SetValue(StartColorProperty, value);
        }

        public Color EndColor
        {
            get => (Color)GetValue(EndColorProperty);
            set => SetValue(EndColorProperty, value);
        }

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
