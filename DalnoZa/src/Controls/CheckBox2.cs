/*
 * Declares the bindable state a platform renderer reads to draw the check box: the selected flag,
 * the tint and the horizontal alignment. Nothing here reacts to changes.
 */
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// A check box that the platform renderer draws as an animated mark; tapping it flips
    /// Selected.
    /// </summary>
    public class CheckBox2 : View
    {
        /// <summary>
        /// Two-way by default, so a tap that flips Selected in the renderer reaches a bound
        /// view-model property.
        /// </summary>
        public static readonly BindableProperty SelectedProperty =
            BindableProperty.Create(nameof(Selected), typeof(bool), typeof(CheckBox2), false, BindingMode.TwoWay);

        /// <summary>
        /// Color.Default leaves the colour to the renderer.
        /// </summary>
        public static readonly BindableProperty TintColorProperty =
            BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(CheckBox2), Color.Default);

        /// <summary>
        /// Defaults to Center.
        /// </summary>
        public static readonly BindableProperty HorizontalContentAlignmentProperty =
            BindableProperty.Create(nameof(HorizontalContentAlignment), typeof(HorizontalContentAlignment), typeof(CheckBox2), HorizontalContentAlignment.Center);

        public bool Selected
        {
            get => (bool)GetValue(SelectedProperty);
            set => SetValue(SelectedProperty, value);
        }

        public Color TintColor
        {
            get => (Color)GetValue(TintColorProperty);
            set => SetValue(TintColorProperty, value);
        }

        public HorizontalContentAlignment HorizontalContentAlignment
        {
            get => (HorizontalContentAlignment)GetValue(HorizontalContentAlignmentProperty);
            set => SetValue(HorizontalContentAlignmentProperty, value);
        }
    }
}
